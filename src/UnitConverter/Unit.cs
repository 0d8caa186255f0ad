using System;

namespace UnitConverter
{
    /// <summary>
    /// One unit of a category. A value converts to the category's base unit as value * lf + cf;
    /// an inverse unit stores lf / value instead.
    /// </summary>
    public class Unit
    {
        public string name;
        public string abbr;
        public string info;
        public bool inverse;
        public double cf;
        public double lf;
    }
}
