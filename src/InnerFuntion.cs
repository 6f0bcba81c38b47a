/*
 * Recognises a fixed set of built-in math function names, reports how many arguments each one
 * takes, and evaluates it on an array of doubles. formula.calculate asks GetNumOfParam first to
 * size the argument array (a result of -1 sends it to the user function list instead), then checks
 * IsInnerFuntion to decide whether to call calculate here. The three switches must list the same
 * names, or a name can be sized one way and evaluated another. Several names are aliases:
 * "tg"/"tan", "ctg"/"cot", "arcsin"/"asin", "arccos"/"acos", "arctan"/"atan"/"atn", "lg"/"log10".
 */
using System;

namespace 图像快快V
{
    static class InnerFuntion
    {
        //判断是不是内置函数
        public static bool IsInnerFuntion(string name)
        {
            // Exact, case-sensitive match. A null name matches no case and falls to default,
            // giving false.
            switch (name)
            {
                case "sin":
                case "cos":
                case "tg":
                case "ctg":
                case "tan":
                case "cot":
                case "csc":
                case "sec":
                case "sinh":
                case "cosh":
                case "tanh":
                case "arcsin":
                case "asin":
                case "arccos":
                case "acos":
                case "arctan":
                case "atan":
                case "atn":
                case "atan2":
                case "log":
                case "lg":
                case "ln":
                case "log10":
                case "sqrt":
                case "abs":
                case "ceil":
                case "floor":
                case "int":
                case "sign":
                case "rand":
                case "max":
                case "min":
                    return true;
                default:
                    return false;
            }
        }
        //读取所需的参数的数量
        public static int GetNumOfParam(string name)
        {
            // -1 marks a name that is not built in; "rand" is the only name that needs no
            // argument.
            switch (name)
            {
                case "sin":
                case "cos":
                case "tg":
                case "ctg":
                case "tan":
                case "cot":
                case "csc":
                case "sec":
                case "sinh":
                case "cosh":
                case "tanh":
                case "arcsin":
                case "asin":
                case "arccos":
                case "acos":
                case "arctan":
                case "atan":
                case "atn":
                case "lg":
                case "ln":
                case "log10":
                case "sqrt":
                case "abs":
                case "ceil":
                case "floor":
                case "int":
                case "sign":
                    return 1;
                case "log":
                case "max":
                case "min":
                case "atan2":
                    return 2;
                case "rand":
                    return 0;
                default:
                    return -1;
            }
        }
        //计算
        private static Random rnd = new Random();
        public static double calculate(string name, double[] param)
        {
            // Too few arguments return 0 instead of indexing past the array: calculate("max", new
            // double[1]) gives 1 < 2, so 0. An unknown name needs -1, so any array passes this
            // check and then reaches the final return 0.
            if (param.GetLength(0) < GetNumOfParam(name))
                return 0;
            switch (name)
            {
                case "sqrt":
                    return Math.Sqrt(param[0]);
                case "sin":
                    return Math.Sin(param[0]);
                case "cos":
                    return Math.Cos(param[0]);
                case "tg":
                case "tan":
                    return Math.Tan(param[0]);
                case "ctg":
                case "cot":
                    // Reciprocals use double division, so at a zero of the inner function the
                    // result is infinity rather than an exception: cot(0) = 1 / 0.0 = +Infinity.
                    return 1 / Math.Tan(param[0]);
                case "sec":
                    return 1 / Math.Cos(param[0]);
                case "csc":
                    return 1 / Math.Sin(param[0]);
                case "sinh":
                    return Math.Sinh(param[0]);
                case "cosh":
                    return Math.Cosh(param[0]);
                case "tanh":
                    return Math.Tanh(param[0]);
                case "arcsin":
                case "asin":
                    // Out-of-domain input returns 0 instead of the NaN that Math.Asin would give.
                    if (param[0] >= -1 && param[0] <= 1)
                        return Math.Asin(param[0]);
                    else return 0;
                case "arccos":
                case "acos":
                    if (param[0] >= -1 && param[0] <= 1)
                        return Math.Acos(param[0]);
                    else return 0;
                case "arctan":
                case "atan":
                case "atn": 
                    return Math.Atan(param[0]);
                case "atan2": 
                    // The argument order is (y, x), as in Math.Atan2.
                    return Math.Atan2(param[0],param[1]);
                case "log":
                    // log(a, b) is the base-a logarithm of b: log(2, 8) = ln 8 / ln 2 = 3. A base
                    // of 1 divides by ln 1 = 0.
                    if (param[0] > 0 && param[1] > 0)
                        return Math.Log(param[1]) / Math.Log(param[0]);
                    else return 0;
                case "lg":
                case "log10":
                    if (param[0] > 0)
                        return Math.Log10(param[0]);
                    else return 0;
                case "ln":
                    if (param[0] > 0)
                        return Math.Log(param[0]);
                    else return 0;
                case "rand":
                    return rnd.NextDouble();
                case "abs":
                    return Math.Abs(param[0]);
                case "ceil":
                    return Math.Ceiling(param[0]);
                case "floor":
                    return Math.Floor(param[0]);
                case "int":
                    // Truncates toward zero: int(-2.7) is -2, while floor(-2.7) is -3.
                    return (int)param[0];
                case "sign":
                    return Math.Sign(param[0]);
                case "max":
                    return Math.Max(param[0], param[1]);
                case "min":
                    return Math.Min(param[0], param[1]);
            }
            // Reached only by names that no case handles.
            return 0;
        }
    }
}
