/*
 * Internal enum of four node kinds with integer codes zero to three.
 */
namespace lib.util
{
	/// <summary>
	/// AdaptiveHuffmanTreeNodeType
	/// </summary>
	internal enum AdaptiveHuffmanTreeNodeType
	{
		NYT = 0,
		EndOfStream = 1,
		Value = 2,
		Internal = 3
	}
}
