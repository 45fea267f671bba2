// Stands in for the outside MathExpression library (a parser of arithmetic formulas in named
// variables) that the DORLENEX composer uses to compute the value names of an integer type from a
// formula in x; no package serves it. Only the members the composer calls: + - * / ^, unary minus,
// parentheses, numbers in the set culture and the set variable names.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace brabevex.I2cStudio
{
	public class MathExpression
	{
		/// <summary>
		/// A parsed formula.
		/// </summary>
		public interface INode
		{
			double Calculate(Dictionary<string, double> values);
		}

		private sealed class Node : INode
		{
			private readonly Func<Dictionary<string, double>, double> m_calculate;
			public Node(Func<Dictionary<string, double>, double> calculate) { m_calculate = calculate; }
			public double Calculate(Dictionary<string, double> values) { return m_calculate(values); }
		}

		private string m_text;
		private int m_pos;

		public CultureInfo CultureInfo { get; set; } = CultureInfo.CurrentCulture;
		public string[] VariableNames { get; set; } = new string[0];

		/// <summary>
		/// Parses a formula; throws FormatException on a syntax error or an unknown name.
		/// </summary>
		public INode Parse(string text)
		{
			m_text = text;
			m_pos = 0;
			INode node = ParseSum();
			SkipBlanks();
			if (m_pos < m_text.Length)
				throw Error();
			return node;
		}

		private FormatException Error()
		{
			return new FormatException(string.Format("Syntax error in \"{0}\" at position {1}.", m_text, m_pos + 1));
		}

		private void SkipBlanks()
		{
			while (m_pos < m_text.Length && char.IsWhiteSpace(m_text[m_pos]))
				m_pos++;
		}

		private bool Take(char c)
		{
			SkipBlanks();
			if (m_pos < m_text.Length && m_text[m_pos] == c)
			{
				m_pos++;
				return true;
			}
			return false;
		}

		private INode ParseSum()
		{
			INode left = ParseProduct();
			while (true)
			{
				INode a = left, b;
				if (Take('+')) { b = ParseProduct(); left = new Node(v => a.Calculate(v) + b.Calculate(v)); }
				else if (Take('-')) { b = ParseProduct(); left = new Node(v => a.Calculate(v) - b.Calculate(v)); }
				else return left;
			}
		}

		private INode ParseProduct()
		{
			INode left = ParsePower();
			while (true)
			{
				INode a = left, b;
				if (Take('*')) { b = ParsePower(); left = new Node(v => a.Calculate(v) * b.Calculate(v)); }
				else if (Take('/')) { b = ParsePower(); left = new Node(v => a.Calculate(v) / b.Calculate(v)); }
				else return left;
			}
		}

		// '^' binds right: 2^3^2 is 2^9.
		private INode ParsePower()
		{
			INode a = ParseUnary();
			if (!Take('^'))
				return a;
			INode b = ParsePower();
			return new Node(v => Math.Pow(a.Calculate(v), b.Calculate(v)));
		}

		private INode ParseUnary()
		{
			if (Take('-'))
			{
				INode a = ParseUnary();
				return new Node(v => -a.Calculate(v));
			}
			if (Take('+'))
				return ParseUnary();
			if (Take('('))
			{
				INode a = ParseSum();
				if (!Take(')'))
					throw Error();
				return a;
			}
			SkipBlanks();
			int start = m_pos;
			string separator = CultureInfo.NumberFormat.NumberDecimalSeparator;
			while (m_pos < m_text.Length && (char.IsLetterOrDigit(m_text[m_pos]) || m_text[m_pos] == '_' || string.CompareOrdinal(m_text, m_pos, separator, 0, separator.Length) == 0))
				m_pos += char.IsLetterOrDigit(m_text[m_pos]) || m_text[m_pos] == '_' ? 1 : separator.Length;
			string token = m_text.Substring(start, m_pos - start);
			if (token.Length == 0)
				throw Error();
			if (Array.IndexOf(VariableNames, token) >= 0)
				return new Node(v => v[token]);
			double number;
			if (!double.TryParse(token, NumberStyles.AllowDecimalPoint, CultureInfo, out number))
			{
				m_pos = start;
				throw Error();
			}
			return new Node(v => number);
		}
	}
}
