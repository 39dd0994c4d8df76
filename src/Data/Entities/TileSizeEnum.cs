namespace Data.Entities
{
    /// <summary>
    /// Small is 0, so an unset tile size reads as Small.
    /// </summary>
    public enum TileSizeEnum
    {
        Small = 0,
        Medium = 1,
        Large = 2,
    }
}
