namespace Common
{
	/// <summary>
	/// Reading helpers for the message layouts of the message codes, e.g. "[CHAT SRed]":
	/// the scan position moves over blanks and over labels (letters, digits, '_').
	/// </summary>
	public static class CI18N
	{
		/// <summary>
		/// Moves pos past spaces, tabs and line breaks, stopping at max.
		/// </summary>
		public static void skipWhiteSpace(ref StringBuilderEx str, ref int pos, ref int max)
		{
			while (pos < max && (str[pos] == ' ' || str[pos] == '\t' || str[pos] == '\r' || str[pos] == '\n'))
			{
				pos++;
			}
		}

		/// <summary>
		/// Reads the label at pos into label (emptied first) and moves pos past it. False when
		/// there is no label at pos.
		/// </summary>
		public static bool parseLabel(ref StringBuilderEx str, ref int pos, ref int max, ref StringBuilderEx label)
		{
			label.Length = 0;
			while (pos < max && (char.IsLetterOrDigit(str[pos]) || str[pos] == '_'))
			{
				label.Append(str[pos].ToString());
				pos++;
			}
			return label.Length != 0;
		}
	}
}
