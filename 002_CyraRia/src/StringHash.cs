/// <summary>
/// Hashes a string by XORing each character into a 32-bit value and then multiplying, with the
/// product wrapping on overflow; null gives 0.
/// </summary>
internal sealed class StringHash
    {
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static uint ComputeStringHash(string s)
        {
        uint num1 = 0;
        if (s != null)
            {
            num1 = 2166136261u;
            for (int num2 = 0; num2 < s.Length; ++num2)
                num1 = ((uint)s[num2] ^ num1) * 16777619u;
            }
        return num1;
        }
	}
