using System;
using Flee.PublicTypes;

namespace WelteRo.ScriptEngine
{
    /// <summary>
    /// 计算动画公式（如 "#ppt_x+sin($*2*pi)*0.1" 替换位置变量后的文本），交给表达式求值库 Flee：
    /// 函数为 System.Math 中的函数（sin、cos、sqrt、abs、pow、pi 等，不分大小写），^ 为乘方，整数按小数计算
    /// </summary>
    public static class ScriptEngine
    {
        /// <summary>
        /// Flee 的变量名只能是标识符，公式中的变量名（如 "$"）换成它
        /// </summary>
        private const string VariableName = "x_";

        /// <summary>
        /// 对变量从 start 到 end 每隔 step 取一个值，依次计算公式的值
        /// </summary>
        /// <param name="formula">公式</param>
        /// <param name="variable">公式中的变量名，如 "$"</param>
        /// <param name="start">变量的起始值</param>
        /// <param name="step">变量的步长（可为负）</param>
        /// <param name="end">变量的结束值（含）</param>
        /// <returns>各个变量值对应的公式值，共 (end - start) / step + 1 个（步长为 0 时 1001 个）</returns>
        public static double[] Eval(string formula, string variable, double start, double step, double end)
        {
            ExpressionContext context = CreateContext();
            context.Variables[VariableName] = start;
            IGenericExpression<double> expression = context.CompileGeneric<double>(formula.Replace(variable, VariableName));
            // 步长为 0（起止值相同）时变量不变，各点的值都相同；调用方最多读到第 1000 个点
            int count = step == 0 ? 1001 : (int)Math.Round((end - start) / step) + 1;
            double[] values = new double[count];
            for (int i = 0; i < count; i++)
            {
                context.Variables[VariableName] = start + step * i;
                values[i] = expression.Evaluate();
            }
            return values;
        }

        /// <summary>
        /// 计算不含变量的表达式
        /// </summary>
        public static object Eval2(string expression)
        {
            return CreateContext().CompileDynamic(expression).Evaluate();
        }

        private static ExpressionContext CreateContext()
        {
            ExpressionContext context = new ExpressionContext();
            context.Imports.AddType(typeof(Math));
            context.Options.IntegersAsDoubles = true;
            return context;
        }
    }
}
