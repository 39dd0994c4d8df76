namespace Data.Entities
{
    public static class GlobalEntities
    {
        public delegate void MyEventHandler();

        /// <summary>The store's current settings; null until the program sets them.</summary>
        public static Setting Setting { get; set; }
    }
}
