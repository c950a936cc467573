/// <summary>
/// The buttons an equipment tip shows when opened from a warehouse.
/// </summary>
public enum WarehouseBtnType
{
    ID_Warehouse_GetOut = 0,
    ID_Warehouse_OnAdd = 1,
    ID_Warehouse_OnRemove = 2,
    ID_Warehouse_OnExchange = 3,
    ID_Warehouse_OnDonation = 4,
    ID_FuDaiWarehouse_GetOut = 5,
}
