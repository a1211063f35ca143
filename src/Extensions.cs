using System;

public static class Extensions {
  /// <summary>
  /// Returns the value between first and second '%' characters of the passed input string.
  /// </summary>
  /// <param name="inText">The source string</param>
  /// <returns>
  /// Empty string if source string does not start with '##%'.
  /// Otherwise the characters after the first '%' up to the next '%' or the end of the string.
  /// </returns>
  public static string RootFamily(this string inText) {
    // For "##%ABC%x" Split('%') gives "##", "ABC", "x", so "ABC" is returned. Without a second '%'
    // the remainder is returned.
    if (!inText.StartsWith("##%")) return string.Empty;
    else return inText.Split('%')[1];
  }
}
