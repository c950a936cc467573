using System.Collections.Generic;

/// <summary>
/// The dialling codes the platform SDK sends for phone binding (its JSON "data"): a list of
/// countries with their codes. Keys the SDK adds beyond these are skipped when it is read.
/// </summary>
public class AreaCodeInfo
{
    public class AreaCode
    {
        public string name;
        public string code;
    }

    public List<AreaCode> list = new List<AreaCode>();
}
