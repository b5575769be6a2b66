namespace ValleLia
{
	/// <summary>
	/// The bitwise operation mode enum.
	/// </summary>
	public enum BitWiseMode
	{
		/// <summary>
		/// The and bitwise operator.
		/// </summary>
		And,

		/// <summary>
		/// The not bitwise operator.
		/// </summary>
		Not,

		/// <summary>
		/// The or bitwise operator.
		/// </summary>
		Or,

		/// <summary>
		/// The xor bitwise operator.
		/// </summary>
		Xor
	}
}
