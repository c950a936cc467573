using Shark;

/// <summary>
/// The answer to paying with a voucher: the purchase goes to the SDK.
/// </summary>
public class GC_UseVoucherHandler
{
    public static void Execute(object msg)
    {
        GC_UseVoucher vMsg = msg as GC_UseVoucher;
        if (vMsg == null)
            return;

        PayTip.SdkBuy(vMsg);
    }
}
