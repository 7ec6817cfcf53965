// One short example: parses the JSON file named on the command line with the Reader and prints
// each error with its line and column, or the root's type and size and, when a member name is
// given as the second argument, that member's value when the root is an object.
using System;
using System.IO;
using System.Text;

internal static unsafe class Example
{
	private static int Main(string[] args)
	{
		std.String document = default(std.String);
		fixed (byte* bytes = File.ReadAllBytes(args[0]))
		{
			Module1.ConstructString(&document, (sbyte*)bytes, (uint)new FileInfo(args[0]).Length);
		}
		Json.Reader reader;
		Module1.ConstructReader(&reader);
		Json.Value root;
		Module1.ConstructValue(&root, Json.ValueType.nullValue);
		if (!Module1.ReaderParse(&reader, &document, &root, true))
		{
			std.ErrorInfoDeque* errors = (std.ErrorInfoDeque*)((byte*)&reader + 20);
			for (uint i = 0u; i < Module1.ErrorInfoDequeSize(errors); i++)
			{
				byte* error = (byte*)Module1.ErrorInfoDequeElement(errors, i);
				int line, column;
				Module1.ReaderGetLocationLineAndColumn(&reader, *(sbyte**)(error + 4), &line, &column);
				Console.WriteLine("line {0}, column {1}: {2}", line, column, Text(error + 12));
			}
			return 1;
		}
		Console.WriteLine("{0}, size {1}", Module1.ValueGetType(&root), Module1.ValueSize(&root));
		if (args.Length > 1 && Module1.ValueGetType(&root) != Json.ValueType.objectValue)
		{
			// A member can only be looked up in an object.
			Console.WriteLine("the root is no object, so it has no members");
		}
		else if (args.Length > 1)
		{
			std.String name = default(std.String);
			byte[] key = Encoding.UTF8.GetBytes(args[1]);
			fixed (byte* bytes = key)
			{
				Module1.ConstructString(&name, (sbyte*)bytes, (uint)key.Length);
			}
			Console.WriteLine("{0}: {1}", args[1], Describe(Module1.ValueConstMemberByString(&root, &name)));
		}
		return 0;
	}

	private static string Text(byte* text)
	{
		sbyte* chars = (sbyte*)Module1.StringText(text, 1);
		return new string(chars, 0, *(int*)(text + 16), Encoding.UTF8);
	}

	private static string Describe(Json.Value* value)
	{
		switch (Module1.ValueGetType(value))
		{
			case Json.ValueType.intValue:
				return (*(int*)value).ToString();
			case Json.ValueType.uintValue:
				return (*(uint*)value).ToString();
			case Json.ValueType.realValue:
				return (*(double*)value).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
			case Json.ValueType.stringValue:
				return new string(Module1.ValueAsCString(value), 0, Length(Module1.ValueAsCString(value)), Encoding.UTF8);
			case Json.ValueType.booleanValue:
				return *(byte*)value != 0 ? "true" : "false";
			case Json.ValueType.nullValue:
				return "null";
		}
		return Module1.ValueGetType(value) + ", size " + Module1.ValueSize(value);
	}

	private static int Length(sbyte* text)
	{
		int length = 0;
		while (text[length] != 0)
		{
			length++;
		}
		return length;
	}
}
