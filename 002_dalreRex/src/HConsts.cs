/// <summary>
/// Computes a 32-bit FNV-1a hash over each UTF-16 char of a string; null yields 0.
/// </summary>
internal sealed class HConsts {
    internal static uint ComputeStringHash(string s) {
        uint num = 0;
        if (s != null) {
            num = 2166136261;

            for (int i = 0; i < s.Length; i++)
                num = ((uint)s[i] ^ num) * 16777619;
        }
        return num;
    }
}
