namespace 图像快快V.WorldItems
{
    /// <summary>
    /// The script's own functions and variables, the main variable x and the named constants.
    /// </summary>
    internal static class DataCenter//数据中心
    {
        public static FunctionListClass FunctionList = new FunctionListClass(100);
        public static VariableListClass VariableList = new VariableListClass(1000);
        /// <summary>
        /// The independent variable of drawfun and drawformula; the drawing code changes its Value
        /// in place.
        /// </summary>
        public static Variable mainVariable = new Variable("x", 0);

        /// <summary>
        /// Value of a named constant, or null when the name is none.
        /// </summary>
        public static double? ReadConst(string name)
        {
            switch (name)
            {
                case "pi":
                    return System.Math.PI;
                case "e":
                    return System.Math.E;
                // The open ends of a range, as PublicFunctions.OpenIV writes them.
                case "MinValue":
                    return float.MinValue;
                case "MaxValue":
                    return float.MaxValue;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A letter or '_' first, then letters, digits or '_'.
        /// </summary>
        public static bool isLeagalName(string name)
        {
            if (name == "" || !(char.IsLetter(name[0]) || name[0] == '_'))
                return false;
            foreach (char c in name)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_'))
                    return false;
            }
            return true;
        }
    }
}
