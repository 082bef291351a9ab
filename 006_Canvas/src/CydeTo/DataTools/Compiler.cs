/*
 * Evaluates formula and condition text with NCalc against a dictionary of named variables written
 * as [name]. Variables are set with Produce or InitVar and read back with Retrieve. Each
 * evaluation first checks that every bracketed name exists, then converts full-width symbols
 * outside brackets and quotes to ASCII, then feeds numeric values to NCalc as doubles. ParseName
 * substitutes values into text instead of computing, and Clone gives a separate variable set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using NCalc;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 公式编译器：脚本的公式、名称与条件按名称引用变量（写作 [变量名]），由 NCalc 求值。
    /// </summary>
    public partial class Compiler
    {
        /// <summary>
        /// Captures the text between one pair of square brackets that contains no brackets itself:
        /// in "[a]+[b]" it matches a and b.
        /// </summary>
        private static readonly Regex VarRef = new Regex(@"\[([^\[\]]+)\]");

        private Dictionary<string, object> _vars = new Dictionary<string, object>();

        /// <summary>
        /// 设置变量的值；名称可带方括号
        /// </summary>
        public void Produce(string name, object value)
        {
            if (string.IsNullOrWhiteSpace(name))
                return;
            // Overwrites any earlier value; blank names are ignored.
            _vars[Key(name)] = value;
        }

        /// <summary>
        /// 变量不存在时以 0 建立
        /// </summary>
        public void InitVar(string name)
        {
            // Unlike Produce, this keeps an existing value.
            if (!string.IsNullOrWhiteSpace(name) && !_vars.ContainsKey(Key(name)))
                _vars[Key(name)] = 0;
        }

        /// <summary>
        /// 取变量的值，不存在时为 null
        /// </summary>
        public object Retrieve(string name)
        {
            object value;
            return name != null && _vars.TryGetValue(Key(name), out value) ? value : null;
        }

        /// <summary>
        /// 删除变量，返回它原来的值（不存在时为 null）
        /// </summary>
        public object RemoveKey(string name)
        {
            var value = Retrieve(name);
            if (name != null)
                _vars.Remove(Key(name));
            return value;
        }

        public Compiler Clone()
        {
            // The dictionary is copied, so adding or removing variables in the clone leaves this
            // one alone; the values themselves are shared.
            return new Compiler { _vars = new Dictionary<string, object>(_vars) };
        }

        /// <summary>
        /// 计算公式。allowText 为 true 时空公式得 ""，不是算式的文字按名称解析后原样返回；
        /// 为 false 时空公式得 0，不是算式则抛出异常。引用了不存在的变量总是抛出异常。
        /// </summary>
        public object ParseValue(string formula, bool allowText = false)
        {
            if (string.IsNullOrWhiteSpace(formula))
                return allowText ? (object)"" : 0;
            try
            {
                return Evaluate(formula);
            }
            catch (MissingVariableException)
            {
                // A missing variable is rethrown unchanged, even when allowText would otherwise
                // fall back to text.
                throw;
            }
            catch (Exception ex)
            {
                if (allowText)
                    return ParseName(formula);
                throw new Exception(string.Format("公式[{0}]无法计算：{1}", formula, ex.Message), ex);
            }
        }

        /// <summary>
        /// 把文字中的 [变量名] 换成变量的值；不存在的变量原样保留
        /// </summary>
        public string ParseName(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text ?? "";
            return VarRef.Replace(text, m =>
            {
                object value;
                // Names are trimmed before lookup, so "[ width ]" finds width.
                return _vars.TryGetValue(m.Groups[1].Value.Trim(), out value) ? Format(value) : m.Value;
            });
        }

        /// <summary>
        /// 代入变量值后的公式文字，用于显示计算过程
        /// </summary>
        public string ParseExpression(string formula)
        {
            return ParseName(formula);
        }

        /// <summary>
        /// 判断条件；空条件成立。source 与 context 说明条件的出处，写进出错信息。
        /// </summary>
        public bool ParseCondition(string condition, string source, params string[] context)
        {
            return ParseCondition(condition, source, true, context);
        }

        /// <summary>
        /// throwOnError 为 false 时，无法判断的条件视为不成立，不抛出异常
        /// </summary>
        public bool ParseCondition(string condition, string source, bool throwOnError, params string[] context)
        {
            if (string.IsNullOrWhiteSpace(condition))
                return true;
            try
            {
                var result = Evaluate(condition);
                // A bool result is used directly. A string must be "true" or "false" for
                // bool.Parse, and a number counts as true unless it is zero.
                if (result is bool)
                    return (bool)result;
                if (result is string)
                    return bool.Parse((string)result);
                return Convert.ToDouble(result, CultureInfo.InvariantCulture) != 0;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing variable, yields false here.
                if (!throwOnError)
                    return false;
                throw new Exception(string.Format("{0}条件[{1}]出错：{2}\r\n{3}", source, condition, ex.Message,
                    string.Join("/", (context ?? new string[0]).Where(c => !string.IsNullOrEmpty(c)))), ex);
            }
        }

        private object Evaluate(string formula)
        {
            // Checking every reference before NCalc runs turns an unknown name into
            // MissingVariableException instead of an NCalc error.
            foreach (Match m in VarRef.Matches(formula))
            {
                if (!_vars.ContainsKey(m.Groups[1].Value.Trim()))
                    throw new MissingVariableException(m.Groups[1].Value.Trim(), formula);
            }
            var expression = new Expression(ToHalfWidth(formula), EvaluateOptions.IgnoreCase);
            expression.EvaluateParameter += (name, args) =>
            {
                object value;
                // NCalc passes the name without its brackets. Values go through ToOperand, so
                // numeric text computes as a number.
                if (_vars.TryGetValue(name.Trim(), out value))
                    args.Result = ToOperand(value);
            };
            if (expression.HasErrors())
                throw new Exception(expression.Error);
            return expression.Evaluate();
        }

        // 方括号与引号之外的全角字符（如（）＋＊＝）换成半角，否则 NCalc 会跳过它们
        private static string ToHalfWidth(string formula)
        {
            var chars = formula.ToCharArray();
            char open = '\0';
            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                // Inside a bracket run only ']' ends it, and inside a quoted string only another
                // quote does. Characters there are left as written, so variable names and text
                // keep their full-width forms.
                if (open != '\0')
                    open = (open == '[' ? c == ']' : c == '\'') ? '\0' : open;
                else if (c == '[' || c == '\'')
                    open = c;
                else if (c >= '\uFF01' && c <= '\uFF5E')
                    chars[i] = (char)(c - 0xFEE0);
                else if (c == '\u3000')
                    chars[i] = ' ';
            }
            return new string(chars);
        }

        // 数字（包括数字文字）一律按 double 参与计算，整数相除不被截断
        private static object ToOperand(object value)
        {
            double d;
            if (value == null)
                return 0d;
            // "7" and "2" become 7.0 and 2.0, so [a]/[b] gives 3.5 rather than 3. Non-numeric text
            // stays a string.
            if (value is string)
                return double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : value;
            if (value is bool || value is DateTime)
                return value;
            // Enums go in by member name, so conditions compare them as text.
            if (value is Enum)
                return value.ToString();
            // Other convertibles, such as int or decimal, become doubles when their invariant text
            // parses.
            if (value is IConvertible && double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture),
                    NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return value;
        }

        private static string Format(object value)
        {
            if (value is double || value is float || value is decimal)
                return Convert.ToDouble(value).ToString("0.####", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        private static string Key(string name)
        {
            name = name.Trim();
            // Strips one pair of outer brackets, so " [width] " becomes "width". "[]" is too short
            // to strip and stays as it is.
            return name.Length > 2 && name[0] == '[' && name[name.Length - 1] == ']' ? name.Substring(1, name.Length - 2).Trim() : name;
        }

        /// <summary>
        /// 公式引用了不存在的变量
        /// </summary>
        public class MissingVariableException : Exception
        {
            public MissingVariableException(string name, string formula)
                : base(string.Format("公式[{0}]中的变量[{1}]不存在", formula, name))
            {
                VariableName = name;
            }

            public string VariableName { get; private set; }
        }
    }
}
