namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Product ids of the units; 1 is the truck unit, the others are Pocket iQ (see Shell).
    /// </summary>
    public enum ProductNames : short
    {
        Truck = 1
    }
}
