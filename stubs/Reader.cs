// Stand-in for the JSON library's Reader members the converted code calls: the parse, the raw
// tokenizer, error recording and recovery, and the ErrorInfo copy constructor. Also the Reader
// constructors no file holds, and the parser's value, object, array, number and string steps.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

internal unsafe partial class Module1
{
	// A Reader with the default features: comments allowed, any root.
	internal static Json.Reader* ConstructReader(Json.Reader* self)
	{
		Json.Features features;
		return ConstructReader(self, FeaturesAll(&features));
	}

	internal static Json.Reader* ConstructReader(Json.Reader* self, Json.Features* features)
	{
		ConstructNodeStack((std.NodeStack*)self);
		// The error list has the node stack's 20-byte deque layout, so ConstructValuePointerDeque
		// makes it empty with its proxy.
		ConstructValuePointerDeque((std.ValuePointerDeque*)((byte*)self + 20));
		ConstructEmptyString((std.String*)((byte*)self + 40));
		ConstructEmptyString((std.String*)((byte*)self + 84));
		*(short*)((byte*)self + 108) = *(short*)features;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReaderParse(Json.Reader* self, sbyte* begin, sbyte* end, Json.Value* root, [MarshalAs(UnmanagedType.U1)] bool collectComments)
	{
		*(sbyte**)((byte*)self + 64) = begin;
		*(sbyte**)((byte*)self + 68) = end;
		*(sbyte**)((byte*)self + 72) = begin;
		*(int*)((byte*)self + 76) = 0;
		*(int*)((byte*)self + 80) = 0;
		// Comments are collected only where the features allow them.
		*((byte*)self + 110) = (byte)(collectComments && *((byte*)self + 108) != 0 ? 1 : 0);
		std.String* comments = (std.String*)((byte*)self + 84);
		StringResize(comments, 0u);
		ErrorInfoDequeClear((std.ErrorInfoDeque*)((byte*)self + 20));
		// A parse that failed earlier may have left nodes behind.
		while (!NodeStackEmpty((std.NodeStack*)self))
		{
			NodeStackPop((std.NodeStack*)self);
		}
		NodeStackPush((std.NodeStack*)self, &root);
		ReadValue(self);
		// One more token, so comments after the root are read too.
		Json.Reader.Token token;
		ReaderSkipCommentTokens(self, &token);
		if (!StringEmpty(comments))
		{
			ValueSetComment(root, comments, Json.CommentPlacement.commentAfter);
			StringResize(comments, 0u);
		}
		Json.ValueType type = ValueGetType(root);
		if (*((byte*)self + 109) != 0 && type != Json.ValueType.arrayValue && type != Json.ValueType.objectValue)
		{
			int* fields = (int*)&token;
			fields[0] = (int)Json.Reader.TokenType.tokenError;
			fields[1] = (int)begin;
			fields[2] = (int)end;
			ReaderAddErrorFromText(self, "A valid JSON document must be either an array or an object value.", &token, null, null);
		}
		return ErrorInfoDequeSize((std.ErrorInfoDeque*)((byte*)self + 20)) == 0u;
	}

	// Token: [0] type, [4] start, [8] end.
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReaderReadToken(Json.Reader* self, Json.Reader.Token* token)
	{
		sbyte* end = *(sbyte**)((byte*)self + 68);
		sbyte* p = *(sbyte**)((byte*)self + 72);
		while (p != end && CharIsOneOf(*p, (sbyte)' ', (sbyte)'\t', (sbyte)'\r', (sbyte)'\n'))
		{
			p++;
		}
		sbyte* start = p;
		Json.Reader.TokenType type = Json.Reader.TokenType.tokenEndOfStream;
		bool ok = true;
		if (p != end)
		{
			sbyte c = *p++;
			switch (c)
			{
				case (sbyte)'{': type = Json.Reader.TokenType.tokenObjectBegin; break;
				case (sbyte)'}': type = Json.Reader.TokenType.tokenObjectEnd; break;
				case (sbyte)'[': type = Json.Reader.TokenType.tokenArrayBegin; break;
				case (sbyte)']': type = Json.Reader.TokenType.tokenArrayEnd; break;
				case (sbyte)',': type = Json.Reader.TokenType.tokenArraySeparator; break;
				case (sbyte)':': type = Json.Reader.TokenType.tokenMemberSeparator; break;
				case (sbyte)'t': type = Json.Reader.TokenType.tokenTrue; ok = MatchLiteralRest(&p, end, "rue"); break;
				case (sbyte)'f': type = Json.Reader.TokenType.tokenFalse; ok = MatchLiteralRest(&p, end, "alse"); break;
				case (sbyte)'n': type = Json.Reader.TokenType.tokenNull; ok = MatchLiteralRest(&p, end, "ull"); break;
				case (sbyte)'"':
					type = Json.Reader.TokenType.tokenString;
					ok = false;
					while (p != end)
					{
						c = *p++;
						if (c == '"')
						{
							ok = true;
							break;
						}
						// An escaped char never closes the string; the escape itself is checked when decoded.
						if (c == '\\' && p != end)
						{
							p++;
						}
					}
					break;
				case (sbyte)'/':
					type = Json.Reader.TokenType.tokenComment;
					ok = p != end && (*p == '*' || *p == '/');
					if (ok && *p++ == '*')
					{
						ok = false;
						while (!ok && p + 1 < end)
						{
							ok = *p++ == '*' && *p == '/';
						}
						p = ok ? p + 1 : end;
					}
					else if (ok)
					{
						while (p != end && *p != '\n' && *p != '\r')
						{
							p++;
						}
						// The line break ends the comment and belongs to it, CRLF as one break.
						if (p != end && *p++ == '\r' && p != end && *p == '\n')
						{
							p++;
						}
					}
					break;
				default:
					type = Json.Reader.TokenType.tokenNumber;
					ok = c == '-' || c >= '0' && c <= '9';
					while (p != end && (*p >= '0' && *p <= '9' || CharIsOneOf(*p, (sbyte)'.', (sbyte)'e', (sbyte)'E', (sbyte)'+', (sbyte)'-')))
					{
						p++;
					}
					break;
			}
			if (!ok)
			{
				type = Json.Reader.TokenType.tokenError;
			}
		}
		int* fields = (int*)token;
		fields[0] = (int)type;
		fields[1] = (int)start;
		fields[2] = (int)p;
		*(sbyte**)((byte*)self + 72) = p;
		if (type == Json.Reader.TokenType.tokenComment && *((byte*)self + 110) != 0)
		{
			sbyte* lastValueEnd = *(sbyte**)((byte*)self + 76);
			// On the last value's line, unless a /* */ comment runs onto the next line.
			if (lastValueEnd != null && !ContainsNewLine(lastValueEnd, start) && (start[1] == '/' || !ContainsNewLine(start, p)))
			{
				std.String text;
				ConstructString(&text, start, (uint)(p - start));
				ValueSetComment(*(Json.Value**)((byte*)self + 80), &text, Json.CommentPlacement.commentAfterOnSameLine);
				StringTidyStorage(&text, true, 0u);
			}
			else
			{
				// Comments before one value are joined line by line.
				std.String* comments = (std.String*)((byte*)self + 84);
				if (!StringEmpty(comments))
				{
					StringAppend(comments, 1u, (sbyte)'\n');
				}
				StringAppend(comments, start, (uint)(p - start));
			}
		}
		return ok;
	}

	internal static bool MatchLiteralRest(sbyte** p, sbyte* end, string rest)
	{
		if (end - *p < rest.Length)
		{
			return false;
		}
		for (int i = 0; i < rest.Length; i++)
		{
			if ((*p)[i] != rest[i])
			{
				return false;
			}
		}
		*p += rest.Length;
		return true;
	}

	// ErrorInfo: [0] token, [12] message, [36] extra.
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReaderAddError(Json.Reader* self, std.String* message, Json.Reader.Token* token, sbyte* extra)
	{
		std.ErrorInfoDeque* errors = (std.ErrorInfoDeque*)((byte*)self + 20);
		uint count = ErrorInfoDequeSize(errors);
		ErrorInfoDequeResize(errors, count + 1u);
		byte* info = (byte*)ErrorInfoDequeElement(errors, (uint)*(int*)((byte*)errors + 12) + count);
		memmove(info, token, 12u);
		StringAssignOperator((std.String*)(info + 12), message);
		*(sbyte**)(info + 36) = extra;
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReaderRecoverFromError(Json.Reader* self, Json.Reader.TokenType skipUntil)
	{
		std.ErrorInfoDeque* errors = (std.ErrorInfoDeque*)((byte*)self + 20);
		uint count = ErrorInfoDequeSize(errors);
		Json.Reader.Token token;
		Json.Reader.TokenType type;
		do
		{
			ReaderReadToken(self, &token);
			type = *(Json.Reader.TokenType*)&token;
		}
		while (type != skipUntil && type != Json.Reader.TokenType.tokenEndOfStream);
		ErrorInfoDequeResize(errors, count);
		return false;
	}

	internal static Json.Reader.ErrorInfo* ConstructErrorInfo(Json.Reader.ErrorInfo* self, Json.Reader.ErrorInfo* source)
	{
		memmove(self, source, 12u);
		ConstructStringCopy(null, (std.String*)((byte*)self + 12), (std.String*)((byte*)source + 12));
		*(int*)((byte*)self + 36) = *(int*)((byte*)source + 36);
		return self;
	}

	// Records an error; with skipUntil, also skips ahead to that token (ReaderAddErrorAndRecover).
	// Returns false.
	internal static bool ReaderAddErrorFromText(Json.Reader* self, string message, Json.Reader.Token* token, sbyte* extra, Json.Reader.TokenType? skipUntil)
	{
		std.String text;
		byte[] bytes = Encoding.ASCII.GetBytes(message);
		fixed (byte* p = bytes)
		{
			ConstructString(&text, (sbyte*)p, (uint)bytes.Length);
		}
		bool result = skipUntil == null ? ReaderAddError(self, &text, token, extra) : ReaderAddErrorAndRecover(self, &text, token, skipUntil.Value);
		StringTidyStorage(&text, true, 0u);
		return result;
	}

	// Reads one value into the node on top of the stack (ReaderCurrentValue).
	internal static bool ReadValue(Json.Reader* self)
	{
		Json.Reader.Token token;
		ReaderSkipCommentTokens(self, &token);
		Json.Value* value = ReaderCurrentValue(self);
		// Comments read before this value's first token are its own; values inside it take later ones.
		std.String before;
		ConstructStringByMove(&before, (std.String*)((byte*)self + 84));
		DestroyValue(value);
		ConstructValue(value, Json.ValueType.nullValue);
		bool ok = true;
		switch (*(Json.Reader.TokenType*)&token)
		{
			case Json.Reader.TokenType.tokenObjectBegin:
				ok = ReadObject(self, value);
				break;
			case Json.Reader.TokenType.tokenArrayBegin:
				ok = ReadArray(self, value);
				break;
			case Json.Reader.TokenType.tokenNumber:
				ok = DecodeNumber(self, &token, value);
				break;
			case Json.Reader.TokenType.tokenString:
				sbyte* text = DecodeString(self, &token);
				ok = text != null;
				if (ok)
				{
					ConstructValue(value, Json.ValueType.stringValue);
					*(sbyte**)value = text;
					// Bit 8: the value owns its text.
					*(int*)((byte*)value + 8) |= 256;
				}
				break;
			case Json.Reader.TokenType.tokenTrue:
			case Json.Reader.TokenType.tokenFalse:
				ConstructValue(value, *(Json.Reader.TokenType*)&token == Json.Reader.TokenType.tokenTrue);
				break;
			case Json.Reader.TokenType.tokenNull:
				break;
			default:
				ok = ReaderAddErrorFromText(self, "Syntax error: value, object or array expected.", &token, null, null);
				break;
		}
		// Even after a syntax error, this stub goes on to record this value as the last value and
		// the current position as its end, which a later same-line comment attaches to; the
		// library's readValue returns that error at once and leaves both as they were.
		if (!StringEmpty(&before))
		{
			ValueSetComment(value, &before, Json.CommentPlacement.commentBefore);
		}
		StringTidyStorage(&before, true, 0u);
		*(int*)((byte*)self + 76) = *(int*)((byte*)self + 72);
		*(Json.Value**)((byte*)self + 80) = value;
		return ok;
	}

	internal static bool ReadObject(Json.Reader* self, Json.Value* value)
	{
		ConstructValue(value, Json.ValueType.objectValue);
		Json.Reader.Token token;
		Json.Reader.TokenType* type = (Json.Reader.TokenType*)&token;
		ReaderSkipCommentTokens(self, &token);
		if (*type == Json.Reader.TokenType.tokenObjectEnd)
		{
			return true;
		}
		while (true)
		{
			if (*type != Json.Reader.TokenType.tokenString)
			{
				return ReaderAddErrorFromText(self, "Missing '}' or object member name", &token, null, Json.Reader.TokenType.tokenObjectEnd);
			}
			sbyte* name = DecodeString(self, &token);
			if (name == null)
			{
				return ReaderRecoverFromError(self, Json.Reader.TokenType.tokenObjectEnd);
			}
			std.String key;
			ConstructEmptyString(&key);
			StringAssignOperator(&key, name);
			free(name);
			ReaderSkipCommentTokens(self, &token);
			Json.Value* member = *type == Json.Reader.TokenType.tokenMemberSeparator ? ValueMemberOrInsert(value, &key) : null;
			StringTidyStorage(&key, true, 0u);
			if (member == null)
			{
				return ReaderAddErrorFromText(self, "Missing ':' after object member name", &token, null, Json.Reader.TokenType.tokenObjectEnd);
			}
			NodeStackPush((std.NodeStack*)self, &member);
			bool ok = ReadValue(self);
			NodeStackPop((std.NodeStack*)self);
			if (!ok)
			{
				return ReaderRecoverFromError(self, Json.Reader.TokenType.tokenObjectEnd);
			}
			ReaderSkipCommentTokens(self, &token);
			if (*type == Json.Reader.TokenType.tokenObjectEnd)
			{
				return true;
			}
			if (*type != Json.Reader.TokenType.tokenArraySeparator)
			{
				return ReaderAddErrorFromText(self, "Missing ',' or '}' in object declaration", &token, null, Json.Reader.TokenType.tokenObjectEnd);
			}
			ReaderSkipCommentTokens(self, &token);
		}
	}

	internal static bool ReadArray(Json.Reader* self, Json.Value* value)
	{
		ConstructValue(value, Json.ValueType.arrayValue);
		Json.Reader.Token token;
		Json.Reader.TokenType* type = (Json.Reader.TokenType*)&token;
		ReaderSkipCommentTokens(self, &token);
		// A comment between '[' and ']' still gives an empty array here, because comment tokens
		// are skipped first; the library's readArray looks only past whitespace for the ']', so
		// there such a comment ends in a syntax error.
		if (*type == Json.Reader.TokenType.tokenArrayEnd)
		{
			return true;
		}
		// Not empty: that token starts the first element, so step back to read it as a value.
		*(int*)((byte*)self + 72) = ((int*)&token)[1];
		for (int index = 0; ; index++)
		{
			Json.Value.CZString key;
			Json.Value* element = FindOrInsertMember(value, ConstructCZStringIndex(&key, index));
			NodeStackPush((std.NodeStack*)self, &element);
			bool ok = ReadValue(self);
			NodeStackPop((std.NodeStack*)self);
			if (!ok)
			{
				return ReaderRecoverFromError(self, Json.Reader.TokenType.tokenArrayEnd);
			}
			ReaderSkipCommentTokens(self, &token);
			if (*type == Json.Reader.TokenType.tokenArrayEnd)
			{
				return true;
			}
			if (*type != Json.Reader.TokenType.tokenArraySeparator)
			{
				return ReaderAddErrorFromText(self, "Missing ',' or ']' in array declaration", &token, null, Json.Reader.TokenType.tokenArrayEnd);
			}
		}
	}

	internal static bool DecodeNumber(Json.Reader* self, Json.Reader.Token* token, Json.Value* value)
	{
		sbyte* start = ((sbyte**)token)[1];
		sbyte* end = ((sbyte**)token)[2];
		bool negative = *start == '-';
		sbyte* p = negative ? start + 1 : start;
		// Digits only, while the magnitude fits 32 bits; a fraction, exponent or overflow makes a double.
		bool integral = p != end;
		ulong magnitude = 0;
		while (integral && p != end)
		{
			sbyte c = *p++;
			magnitude = magnitude * 10 + (ulong)(c - '0');
			integral = c >= '0' && c <= '9' && magnitude <= uint.MaxValue;
		}
		if (integral && (!negative || magnitude <= 2147483648UL))
		{
			if (negative)
			{
				ConstructValue(value, (int)-(long)magnitude);
			}
			else if (magnitude <= int.MaxValue)
			{
				ConstructValue(value, (int)magnitude);
			}
			else
			{
				ConstructValue(value, (uint)magnitude);
			}
			return true;
		}
		double number;
		try
		{
			number = double.Parse(new string(start, 0, (int)(end - start)), NumberStyles.Float, CultureInfo.InvariantCulture);
		}
		catch (OverflowException)
		{
			// Past the double range, as the C library's %lf reads it: infinity with the number's sign.
			number = negative ? double.NegativeInfinity : double.PositiveInfinity;
		}
		catch (FormatException)
		{
			// For a token such as 1.2.3 or 1-2 this stub records Bad number. The library reads
			// such a token with sscanf's %lf, which takes the longest numeric prefix, so there
			// 1.2.3 becomes 1.2. Where it does fail, its message quotes the token as not a number.
			return ReaderAddErrorFromText(self, "Bad number.", token, null, null);
		}
		ConstructValue(value, number);
		return true;
	}

	// The decoded text of a string token in a malloc'd block, or null after recording a bad escape.
	internal static sbyte* DecodeString(Json.Reader* self, Json.Reader.Token* token)
	{
		// The token spans both quotes; decoding never makes the text longer.
		sbyte* p = ((sbyte**)token)[1] + 1;
		sbyte* end = ((sbyte**)token)[2] - 1;
		byte* text = (byte*)malloc((uint)(end - p + 1));
		byte* output = text;
		while (p < end)
		{
			if (*p != '\\')
			{
				*output++ = (byte)*p++;
				continue;
			}
			sbyte* escape = p++;
			int code = "\"\\/bfnrt".IndexOf((char)*p++);
			if (code >= 0)
			{
				*output++ = (byte)"\"\\/\b\f\n\r\t"[code];
				continue;
			}
			code = p[-1] == 'u' ? ReadHex4(p, end) : -1;
			if (code >= 0)
			{
				p += 4;
			}
			int low;
			if ((code & 0xFC00) == 0xD800 && end - p >= 6 && p[0] == '\\' && p[1] == 'u' && ((low = ReadHex4(p + 2, end)) & 0xFC00) == 0xDC00)
			{
				code = 0x10000 + ((code - 0xD800) << 10) + (low - 0xDC00);
				p += 6;
			}
			// Unknown escapes, bad hex digits and unpaired surrogates; a combined pair is past 0xFFFF.
			if (code < 0 || code <= 0xFFFF && (code & 0xF800) == 0xD800)
			{
				free(text);
				ReaderAddErrorFromText(self, "Bad escape sequence in string", token, escape, null);
				return null;
			}
			foreach (byte encoded in Encoding.UTF8.GetBytes(char.ConvertFromUtf32(code)))
			{
				*output++ = encoded;
			}
		}
		*output = 0;
		return (sbyte*)text;
	}

	internal static int ReadHex4(sbyte* p, sbyte* end)
	{
		int code;
		return end - p >= 4 && int.TryParse(new string(p, 0, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code) ? code : -1;
	}
}
