// Stand-in for the program's string decoder, which this project does not hold and must not write:
// it hands the text back unchanged and decodes nothing.
public static class Module1
{
	public static string SERT(string text, int key)
	{
		return text;
	}
}
