namespace App.SerialMemory
{
    /// <summary>
    /// One of the unit's 100 scheduled events. 255 in a time field marks it empty.
    /// </summary>
    public class Event
    {
        public byte Number;
        public byte Second;
        public byte Minute;
        public byte Hour;
        public byte Day;
        public byte Output;
    }
}
