namespace Dorvitec.WsDorvitecModule
{
    /// <summary>A warehouse as WebServiceDorvitecModule.GetWarehouseListByFilter returns it.</summary>
    public class Warehouse
    {
        public string WarehouseId { get; set; }

        public string WarehouseName { get; set; }
    }

    /// <summary>FilterString: SQL appended as it is to the warehouse query, e.g. " AND Region in('A','B')".</summary>
    public class WarehouseFilter
    {
        public string FilterString { get; set; }
    }
}
