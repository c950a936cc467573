/*
 * Plain data holders: ChannelInfo carries channel update fields, and BGPayGoodInfo collects one
 * payment order and turns it into a JSON string with LitJson.
 */
using UnityEngine;

public class ChannelInfo
{
    public string id;
    public string appVer;
    public string force;
    public string url;
}

public class BGPayGoodInfo
{
    public string order_id = string.Empty;
    public int type = 0;
    public string goods_describe = "default";
    public string goods_icon = "";
    public string goods_id = string.Empty;
    public string goods_name = string.Empty;
    public string goods_price = string.Empty;
    public string goods_number = string.Empty;
    public string goods_register_id = string.Empty;
    public string role_id = string.Empty;
    public string role_name = string.Empty;
    public int role_level = 0;
    public int vip_level = 0;
    public string oId = string.Empty;
    public string token = "default";
    public string userName = "";
    public string mUID = string.Empty;
    /// <summary>
    /// Both name fields are filled from ChanConnector.GetGameName() each time an instance is
    /// created, so they hold whatever that call returned at construction.
    /// </summary>
    public string gameName = ChanConnector.GetGameName();
    public string app_name = ChanConnector.GetGameName();
    public string server_name = string.Empty;
    public string group_id = string.Empty;
    public string pushinfo = string.Empty;
    public int balance = 0;
    public string party_name = "default";

    /// <summary>
    /// Optional nested data; while left null, their keys are omitted from the JSON.
    /// </summary>
    public LitJson.JsonData monthCard;
    public LitJson.JsonData growthFund;

    public string ToJson()
    {
        LitJson.JsonData jd = new LitJson.JsonData();
        jd["order_id"] = order_id;
        jd["type"] = type;
        jd["goods_describe"] = goods_describe;
        jd["goods_icon"] = goods_icon;
        jd["goods_id"] = goods_id;
        jd["goods_name"] = goods_name;
        jd["goods_price"] = goods_price;
        jd["goods_number"] = goods_number;
        jd["goods_register_id"] = goods_register_id;
        jd["role_id"] = role_id;
        jd["role_name"] = role_name;
        jd["role_level"] = role_level;
        jd["vip_level"] = vip_level;
        jd["oId"] = oId;
        jd["token"] = token;
        jd["userName"] = userName;
        jd["mUID"] = mUID;
        jd["gameName"] = gameName;
        jd["app_name"] = app_name;
        jd["server_name"] = server_name;
        jd["group_id"] = group_id;
        jd["pushinfo"] = pushinfo;
        jd["balance"] = balance;
        jd["party_name"] = party_name;
        // Each nested object is first turned into a JSON string, so month_card and growth_fund
        // appear as string values holding escaped JSON, not as nested objects.
        if (monthCard != null)
            jd["month_card"] = monthCard.ToJson();
        if (growthFund != null)
            jd["growth_fund"] = growthFund.ToJson();

        // An untouched instance still serializes every scalar field with its default, for example
        // type 0, token "default" and role_level 0.
        return jd.ToJson();
    }
}
