using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using Xunit;

public class ILRuntimeBindingTests
{
    [Fact]
    public void RegisteredMyTimerRedirectionsRunTheBoundMethodsOnTheStack()
    {
        var app = new ILRuntime.Runtime.Enviorment.AppDomain();
        typeof(MyTimer).Assembly.GetType("ILRuntime.Runtime.Generated.CLRBindings")
            .GetMethod("Initialize", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { app });
        var intp = new ILIntepreter(app);
        var timer = new MyTimer();
        var isSet = app.GetCLRMethod(typeof(MyTimer).GetMethod("IsSetTimer"));
        var begin = app.GetCLRMethod(typeof(MyTimer).GetMethod("BeginTimer"));
        var count = app.GetCLRMethod(typeof(MyTimer).GetMethod("CountingTimer"));
        Assert.NotNull(isSet.Redirection);

        Assert.Equal(false, isSet.Invoke(intp, timer));
        begin.Invoke(intp, timer, 1000L, 0L);
        Assert.Equal(true, isSet.Invoke(intp, timer));
        Assert.Equal(false, count.Invoke(intp, timer, 600L));
        Assert.Equal(true, count.Invoke(intp, timer, 600L));
        Assert.Empty(intp.Stack.ManagedStack);
    }
}
