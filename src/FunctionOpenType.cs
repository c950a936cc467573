public enum FunctionOpenType
{
    FunctionOpenType_ShenWangZhanLing = 0,
}
