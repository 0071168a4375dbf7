namespace Dorvitec.Generic.WsDorvitecGeneric
{
    /// <summary>Dictionaries served by WebServiceDorvitecGeneric.GetDictList.</summary>
    public enum DictType
    {
        RegionList
    }
}
