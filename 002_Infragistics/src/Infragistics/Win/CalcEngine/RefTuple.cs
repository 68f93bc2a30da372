using System;
using System.Text;
using System.Globalization;

using Infragistics.Shared;


namespace Infragistics.Win.CalcEngine
{
	/// <summary>
	/// A single reference step, such as a name, "." or "..", with an optional scope in parentheses.
	/// The clone constructor, Parse and the setters below are the only places that change its
	/// fields.
	/// </summary>
	public class RefTuple
	{
		
		
		private const string  ParentTypeString = "..";
		private const string  ExplicitThisTypeString = ".";
		private const string  AllScopeString = "*";

		
		
		
		
		public enum RefType 
		{
			
			Parent,

			
			ExplicitThis,

			
			Identifier,

			
			Unknown
		}

		
		
		
		
		
		public enum RefScope 
		{
			
			
			
			Any,

			
			
			
			
			
			
			Index,

			
			
			
			
			
			RelativeIndex,

			
			Identifier,

			
			
			
			
			
			SummaryValue,

			
			
			All,

			
			Unknown
		}

		
		
		
		
		[System.Flags]
		private enum RefTupleFlags 
		{
			
			Marked = 0x00000001,			

			
			Last = 0x00000002,				

			
			NextToLast = 0x00000004,		

			
			ScopeIDRequiresQuotes = 0x00000008
		}

		[System.Flags]
		private enum State
		{
			TupleNamePortion = 0x00000001,
			Escape = 0x00000002,
			TupleScopePortion = 0x00000004,
			QuotedString = 0x00000008,
			TupleScopeEnded = 0x00000010
		}

		
		private string refName;

		
		private RefTuple.RefType refType = RefTuple.RefType.Unknown;

		
		private RefTuple.RefScope scopeType = RefTuple.RefScope.Unknown;

		
		private string scopeIdentifier;

		
		private int scopeIndex;
				
		
		private RefTuple.RefTupleFlags flags;

		/// <summary>
		/// This copies every field, including the Marked, Last and NextToLast flags, so the copy
		/// starts in the same marking state as the source.
		/// </summary>
		public RefTuple( RefTuple clone )
		{
			refType = clone.refType;
			refName = clone.refName;
			scopeIdentifier = clone.scopeIdentifier;
			scopeType = clone.scopeType;
			scopeIndex = clone.scopeIndex;

			flags = clone.flags;
		}

		public RefTuple( string refName )
			: this( refName, false )
		{
		}

		
		
		
		
		
		/// <summary>
		/// Parse reports problems as a message string rather than throwing. This constructor turns
		/// any such message into an UltraCalcException, so a constructed tuple is always fully
		/// parsed.
		/// </summary>
		internal RefTuple( string refName, bool maintainCase )
		{
			this.refType = RefTuple.RefType.Unknown;
			this.scopeType = RefTuple.RefScope.Unknown;

			// Unless maintainCase is set, Parse stores identifier names lowercased with the
			// invariant culture. For example, "Sales" and "sales" produce the same Name.
			string error = this.Parse( refName, maintainCase );

			if ( error != null )
				throw new UltraCalcException( error );
		}		

		
		
		
		
		
		public RefTuple.RefType Type
		{
			get
			{
				return this.refType;
			}
		}

		
		
		
		
		
		public RefTuple.RefScope Scope
		{
			get
			{
				return this.scopeType;
			}

			set
			{
				this.scopeType = value;
			}
		}

		
		
		
		
		public string Name
		{
			get
			{
				return this.refName;
			}
		}

		
		
		
		
		public bool Marked
		{
			get
			{
				return 0 != ( (int)this.flags & (int)RefTupleFlags.Marked );
			}

			set
			{
				// The flag is flipped with XOR only when the value actually changes. Setting a
				// flag to the value it already has leaves the other bits untouched.
				if ( this.Marked != value )
					this.flags ^= RefTupleFlags.Marked;
			}
		}

		
		
		
		
		public bool Last
		{
			get
			{
				return 0 != ( (int)this.flags & (int)RefTupleFlags.Last );
			}

			set
			{
				if ( this.Last != value )
					this.flags ^= RefTupleFlags.Last;
			}
		}

		
		
		
		
		public bool NextToLast
		{
			get
			{
				return 0 != ( (int)this.flags & (int)RefTupleFlags.NextToLast );
			}

			set
			{
				if ( this.NextToLast != value )
					this.flags ^= RefTupleFlags.NextToLast;
			}
		}

		private bool ScopeIDRequiresQuotes
		{
			get
			{
				return 0 != ( (int)RefTupleFlags.ScopeIDRequiresQuotes & (int)this.flags );
			}

			set
			{
				if ( this.ScopeIDRequiresQuotes != value )
					this.flags ^= RefTupleFlags.ScopeIDRequiresQuotes;
			}
		}

		
		
		
		
		
		
		public string ScopeID
		{
			get
			{
				return this.scopeIdentifier;
			}
		}

		
		
		
		public int ScopeIndex
		{
			get
			{
				return this.scopeIndex;
			}

			set
			{
				this.scopeIndex = value;
			}
		}

		
		
		
		/// <summary>
		/// Only an Identifier tuple with a fixed scope counts as absolute. That means an identifier
		/// scope, an index, a summary or all rows. Any, a relative offset and Unknown depend on the
		/// current position.
		/// </summary>
		public bool IsAbsolute
		{
			get
			{
				if ( this.refType == RefType.Identifier
					)
				{
					switch ( this.scopeType )
					{
						case RefScope.Identifier:
						case RefScope.Index:
						case RefScope.SummaryValue:
						case RefScope.All:
							return true;

						case RefScope.Any:
						case RefScope.RelativeIndex:
						case RefScope.Unknown:
							return false;
					}
				}

				return false;
			}
		}

		
		
		
		
		
		
		
		
		/// <summary>
		/// Returns an error message or null. A name=value list is rebuilt with lowercased names and
		/// quoted, escaped values, so the stored form needs no extra quotes. A single bare value
		/// keeps its text and sets ScopeIDRequiresQuotes, so ToString wraps it in quotes.
		/// </summary>
		private string ParseAndNormalizeScope( string scopePortion, out string normalizedScopePortion )
		{
			normalizedScopePortion = null;
			string error;

			RefParser.NameValuePair[] pairs;
			string onlyValue;


			error = RefParser.ParseScopeHelper( scopePortion, out pairs, out onlyValue );

			if ( error != null )
				return error;

			if ( pairs != null && pairs.Length > 0 )
			{
				// replace the scope portion with the normalized one
				//
				StringBuilder sb = new StringBuilder( scopePortion.Length );

				for ( int i = 0; i < pairs.Length; i++ )
				{
					if ( i > 0 )
						sb.Append( ',' );

					RefParser.NameValuePair pair = pairs[ i ];

					sb.Append( RefParser.EscapeString( pair.Name.ToLower( CultureInfo.InvariantCulture ), false ) );
					sb.Append( '=' );
					sb.Append( '"' );
					sb.Append( RefParser.EscapeString( pair.Value, true ) );
					sb.Append( '"' );
				}

				// In this form each pair already carries its own quotes, so ToString must not add
				// another pair around the whole list.
				this.ScopeIDRequiresQuotes = false;
				normalizedScopePortion = sb.ToString();
			}
			else if ( onlyValue != null )
			{
				this.ScopeIDRequiresQuotes = true;
				
				// We don't want to modify the name value portion except for escaping it if it contains 
				// an escape character
				//
				normalizedScopePortion = RefParser.EscapeString( onlyValue, true );
			}
			else
			{
				error = SR.GetString( "Error_RT_InvalidScope", scopePortion );
			}

			return error;
		}

		
		
		
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// This is a character state machine. The name portion runs up to the first unescaped '('
		/// and the scope portion runs up to ')', which must be the final character. Whitespace may
		/// follow only in the TupleScopeEnded state. The method returns null on success or an error
		/// message.
		/// </summary>
		private string Parse( string refName, bool maintainCase )
		{
			if ( refName == null || refName.Length == 0 )
				return SR.GetString( "Error_RT_NullRefName" );

			
			
			// Will contain the ref name only once we successfully parsed it. Otherwise null.
			//
			string refNamePortion = null;

			
			
			// Will contain the TRIMMED/ESCAPED scope portion only once we successfully parsed it. 
			// Otherwise null.

			string scopePortion = null;



			// will contain the start index of the last appended character to the cureent buffer 
			//after that it is used to trim the appended characters. The buffer is trimmed on assignment 
			// of the TRIMMED scope portion and when we encounter an unescaped character.
			//
			int lastCharInBuffer = -1;

			// contain the text being parsed
			//
			StringBuilder sb = new StringBuilder( refName.Length );

			// the current state
			//							 
			RefTuple.State currentState = State.TupleNamePortion;

			
			int curIndex = 0;
			
			char curChar;


			while ( curIndex < refName.Length )
			{
				curChar = refName[ curIndex ];

				// An escaped character is always appended and never treated as '(' , ')' or '"'.
				// lastCharInBuffer is moved to just before it, so TrimTrailingSpaces cannot strip
				// an escaped space.
				if ( ( (int)currentState & (int)State.Escape ) != 0 )
				{
					// clear the Escape State - this was turned on when we saw a '\' character.
					// the next character in the ref name will be escaped. It is thus not be
					// processed as a special tuple character.
					//
					currentState = currentState ^ State.Escape;

					// The scope portion does not need to be escaped, just unescaped. However
					// when passing the normalized form through the parser a second time the 
					// escape character will be treated as a normal, escapable char. Therefore
					// we'll need to magically escape it for the user if they just escape the
					// normal quotes.
					//
					if ( RefTuple.State.TupleScopePortion == currentState
						|| RefParser.DoesCharNeedEscaping( curChar ) )
						sb.Append( '\\' );

					// start out index before the escaped character
					//
					lastCharInBuffer = sb.Length;

					sb.Append( curChar );
				}
				else if ( '\\' == curChar )
				{
					// The next character is escaped and should not be parsed
					// -----------------------------------------------------------------
                    currentState = currentState | State.Escape;
				}
				else if ( '(' == curChar
					&& RefTuple.State.TupleNamePortion == currentState )
				{
					// Trim trailing spaces from the append buffer
					// --------------------------------------------
					RefParser.TrimTrailingSpaces( sb, lastCharInBuffer );

					// retrieve the trimmed result as a string
					// ----------------------------------------
					refNamePortion = sb.ToString();

					// reset the string builder to be used for scope portion
					// ------------------------------------------------------
					sb.Length = 0;


					// An input such as "(3)" has no name before the scope and is rejected here.
					if ( refNamePortion.Length == 0 )
						return SR.GetString( "Error_RT_InvalidTuple_NamePortionEmpty", refName );

					// The start of a scope portion was encountered. Toggle the scope state just on
					// -----------------------------------------------------------------------------
					currentState = RefTuple.State.TupleScopePortion;
				}
				else if ( ')' == curChar
					&& RefTuple.State.TupleScopePortion == currentState )
				{
					// The scope ref string needs to end with a ')'
					if ( ( curIndex + 1 ) != refName.Length )
						return SR.GetString( "Error_RT_InvalidTuple_CharactersAfterScopeEnd", refName );

					// Trim trailing spaces from the append buffer
					// --------------------------------------------
					RefParser.TrimTrailingSpaces( sb, lastCharInBuffer );

					// retrieve the trimmed result as a string
					// ----------------------------------------
					scopePortion = sb.ToString( );

					// The end of a scope portion was encountered. Toggle the scope state.
					// -------------------------------------------------------------------
                    currentState = State.TupleScopeEnded;
				}
				else if ( ( int ) State.TupleScopeEnded == ( int ) currentState )
				{
					// Once ')' is seen, any non-whitespace character after it is an error. The ')'
					// branch already rejects input where ')' is not the last character.
					if ( !char.IsWhiteSpace( curChar ) )
						return SR.GetString( "Error_RT_InvalidTuple_CharactersAfterScopeEnd", refName );
					
				}
				else if ( sb.Length == 0 && ( ( int )State.QuotedString & ( int )currentState ) == 0 && char.IsWhiteSpace( curChar ) )
				{
					// the string builder is empty, the current character is a whitespace, 
					// we do not collect whitespace in this case
				}
				else if ( '"' == curChar 
					&& ( ( int )State.TupleScopePortion == ( int ) currentState ) )
				{
					// within scope, starting a quoted string portion
					currentState = currentState | State.QuotedString;
					// The opening quote is kept in the buffer, so ParseScopeHelper later sees the
					// quoted form and can tell a quoted value from a bare one.
					sb.Append( curChar );
				}
				else if ( '"' == curChar 
					&& ( ( (int)State.QuotedString & (int)currentState ) != 0 ) )
				{
					// within scope, ending a quoted string portion
                    currentState = currentState ^ State.QuotedString;
					sb.Append( curChar );
				} 
				else if ( ( ( int )State.QuotedString & ( int )currentState ) != 0 )
				{
					// in the middle of a quoted or normal string escaping is not needed (in
					// fact, since we cannot unescape it in this state, we'll have to take it
					// to mean the actual character).
					sb.Append( curChar );
				}
				else
				{
					// check to see if the current character needs to be escaped (we're not in
					// a quoted string at this time).  Needing escaping doesn't matter if we're
					// in the middle of scope, but we still need to allow the character to be
					// appended for validation (like checking for '"' usage)
					if ( ( ( int )State.TupleScopePortion & ( int )currentState ) == 0 && RefParser.DoesCharNeedEscaping( curChar ) )
						return SR.GetString( "Error_RT_UnescapedCharacterInTuple", curChar, refName, curIndex );

					// Append the current character to the builder
					// --------------------------------------------
					sb.Append( curChar );
				}

				// Increment the current character index in the formula being parsed
				// -----------------------------------------------------------------
				curIndex++;
			}

			// we may have a single '\' in the ref name, alert the user 
			// -----------------------------------------------------------------
			if ( ( currentState & State.Escape ) != 0 )
				return SR.GetString( "Error_RT_InvalidTuple_UnescapedCharacter", '\\', refName, refName.Length - 1 );

			// These checks catch input that ends inside a quoted string, or after '(' with no
			// closing ')'.
			if ( ( currentState & State.QuotedString ) != 0 )
				return SR.GetString( "Error_RT_InvalidTuple_MissingEndQuotes", refName );

			if ( ( currentState & State.TupleScopePortion ) != 0 )
				return SR.GetString( "Error_RT_InvalidTuple_MissingCloseParenthesis", refName );

			// We do not have the special named portions, we have a generic alpha-numeric
			// identifier - trim it and validate it
			// -----------------------------------------------------------------------
			if ( currentState == State.TupleNamePortion )
			{
				// Trim trailing spaces from the append buffer
				// --------------------------------------------
				RefParser.TrimTrailingSpaces( sb, lastCharInBuffer );

				// A name made only of spaces is reported the same way as a null or empty name.
				if ( sb.Length == 0 )
					return SR.GetString( "Error_RT_NullRefName" );

				// Set the trimmed identifier
				// --------------------------
				refNamePortion = sb.ToString();
			}
			

			// The name is compared exactly against ".." and ".", so escaped or padded variants of
			// them become identifiers. Parent and ExplicitThis tuples leave refName null.
			if ( string.Equals( refNamePortion, RefTuple.ParentTypeString ) )
			{
				this.refType = RefTuple.RefType.Parent;
			}
			else if ( string.Equals( refNamePortion, RefTuple.ExplicitThisTypeString ) )
			{
				this.refType = RefTuple.RefType.ExplicitThis;
			}
			else
			{
				if ( maintainCase )
					this.refName = refNamePortion;
				else
					this.refName = refNamePortion.ToLower( CultureInfo.InvariantCulture );

				this.refType = RefTuple.RefType.Identifier;
			}

			// This turns the scope text into a kind. No parentheses gives Any. "()" gives
			// SummaryValue and "(*)" gives All. Text that is all digits, optionally after a
			// leading sign, gives a number. Anything else gives an Identifier.
			if ( scopePortion == null )    // No scope portion (no brackets)
			{
				// setting the scope to be any of the siblings or 0
				//
				this.scopeType = RefTuple.RefScope.Any;
			}
			else if ( scopePortion.Length == 0 )    // Empty scope portion (empty brackets)
			{
				// if the scope is an emtpty string, use the scope type of aggregate 
				// which is 4, where the engine will fix it up to its parent's identifier
				// e.g. for sales[]
				// this will result in sales[north wind], sales[sprocket], etc.
				//
				this.scopeType = RefTuple.RefScope.SummaryValue;
			}			
			else if ( string.Equals( RefTuple.AllScopeString, scopePortion ) ) // scope is an *
			{
				this.scopeType = RefTuple.RefScope.All;
				
			}
			else    // Non-empty scope portion
			{				
				// A leading sign marks a relative offset. For example, "+2" and "-1" give
				// RelativeIndex 2 and -1, while "2" gives Index 2.
				bool isNumericScope = ( '+' == scopePortion[ 0 ] ) ||
										( '-' == scopePortion[ 0 ] );
				int charIndex = ( isNumericScope ) ? 1 : 0;

				// Determine whether all the characters in the scope portion are numeric digits
				// or not and set the scope index counter to point at the appropriate place.
				// ---------------------------------------------------------------------------
				for ( ; charIndex < scopePortion.Length && char.IsDigit( scopePortion, charIndex ); charIndex++ )
					;

				

				// If the digit scan stopped before the end, the scope holds a non-digit, so it is
				// treated as an identifier. For example, "2a" or "region=\"x\"" take this path.
				if ( charIndex != scopePortion.Length )            // Identifier scope
				{
					scopeType = RefTuple.RefScope.Identifier;

					// Validate and normalize the scope portion.
					string error = ParseAndNormalizeScope( scopePortion, out scopeIdentifier );

					if ( error != null )
						return error;
				}
				else                // Numeric scope
				{
					try
					{
						// Digits beyond the Int32 range make the conversion throw. That exception
						// is turned into an error message and is not propagated.
						this.scopeIndex = Convert.ToInt32( scopePortion, CultureInfo.InvariantCulture );
					}
					catch ( Exception e )
					{
						return SR.GetString( "Error_RT_InvalidTuple_ScopeIndexLarge", refName, scopePortion, e.Message );
					}

					this.scopeType = ( isNumericScope ) ? RefTuple.RefScope.RelativeIndex :
						RefTuple.RefScope.Index;
				}
			}

			return null;
		}

		
		
		
		
		
		
		/// <summary>
		/// Two tuples match only if their types are the same. Identifier tuples must also have
		/// equal names. Scope equality is decided by IsSameScope.
		/// </summary>
		public bool IsSameTuple( RefTuple tuple )
		{
			if ( this.refType == tuple.Type )
			{
				if ( this.refType == RefTuple.RefType.Identifier )
				{
					return  ( RefParser.AreStringsEqual( this.refName, tuple.Name, true ) )
						&& this.IsSameScope( tuple );
				}

				return this.IsSameScope( tuple );
			}

			return false;
		}

		
		
		
		
		
		public bool IsSameIdentifier( RefTuple tuple )
		{
			if ( this.refType == tuple.Type
				&& this.refType == RefTuple.RefType.Identifier
				&& RefParser.AreStringsEqual( this.refName, tuple.Name, true ) )
			{
				// A summary reference matches only another summary reference on the same name. Any
				// other pair of scopes on the same name counts as the same identifier.
				if ( this.scopeType == RefScope.SummaryValue || tuple.Scope == RefScope.SummaryValue )
					return this.scopeType == tuple.Scope;

				return true;
			}

			return false;
		}

		
		
		
		
		
		/// <summary>
		/// This is a symmetric overlap test. Any or All on either side overlaps every scope except
		/// SummaryValue and Unknown.
		/// </summary>
		public bool Contains( RefTuple tuple )
		{
			if ( this.refType == tuple.Type )
			{
				if ( this.refType == RefTuple.RefType.Identifier )
				{
					return  ( RefParser.AreStringsEqual( refName, tuple.Name, true ) )
						&& this.ContainsScope( tuple );
				}

				return this.ContainsScope( tuple );
			}

			return false;
		}

		
		
		
		
		
		/// <summary>
		/// Unlike Contains, this is one-directional. Only this tuple's Any or All scope covers the
		/// other tuple's scope.
		/// </summary>
		public bool IsSubset( RefTuple tuple )
		{
			if ( this.refType == tuple.Type )
			{
				if ( this.refType == RefTuple.RefType.Identifier )
				{
					return  ( RefParser.AreStringsEqual( refName, tuple.Name, true ) )
						&& this.IsScopeSubset( tuple );
				}

				return this.IsScopeSubset( tuple );
			}

			return false;
		}

		
		
		
		
		
		private bool IsSameScope( RefTuple tuple )
		{
			// SummaryValue and All are checked before the generic comparison, so each of them
			// equals only the same kind. For example, "x(*)" never equals "x(3)".
			if ( this.scopeType == RefScope.SummaryValue || tuple.Scope == RefScope.SummaryValue )
				return this.scopeType == tuple.Scope;

			if ( this.scopeType == RefScope.All || tuple.Scope == RefScope.All )
				return this.scopeType == tuple.Scope;

			if ( this.scopeType == tuple.Scope )
			{
				switch ( this.scopeType )
				{
					case RefTuple.RefScope.Index:
					case RefTuple.RefScope.RelativeIndex:
						return this.scopeIndex == tuple.ScopeIndex;

					case RefTuple.RefScope.Identifier:
						// Identifier scopes are compared with string.Compare. This runs after
						// normalization, so pair names are already lowercase but values keep their
						// case.
						return string.Compare( this.scopeIdentifier, tuple.ScopeID ) == 0;
				}

				return true;
			}

			return false;
		}

		
		
		
		
		
		private bool ContainsScope( RefTuple tuple )
		{
			// An Unknown scope on either side never overlaps anything.
			if ( this.scopeType == RefTuple.RefScope.Unknown || tuple.Scope == RefTuple.RefScope.Unknown )
				return false;

			if ( this.scopeType == RefScope.SummaryValue || tuple.Scope == RefScope.SummaryValue )
				return this.scopeType == tuple.Scope;

			if ( this.scopeType == RefScope.Any || tuple.Scope == RefScope.Any )
				return true;

			if ( this.scopeType == RefScope.All || tuple.Scope == RefScope.All )
				return true;

			if ( this.scopeType == RefTuple.RefScope.Identifier
				&& tuple.Scope == RefTuple.RefScope.Identifier )
				return string.Compare( this.scopeIdentifier, tuple.ScopeID ) == 0;

			if ( this.scopeType == RefTuple.RefScope.Index
				&& tuple.Scope == RefTuple.RefScope.Index )
				return this.scopeIndex == tuple.ScopeIndex;

			if ( this.scopeType == RefTuple.RefScope.RelativeIndex
				&& tuple.Scope == RefTuple.RefScope.RelativeIndex )
				return this.scopeIndex == tuple.ScopeIndex;

			return false;
		}

		
		private bool IsScopeSubset( RefTuple tuple )
		{
			if ( this.scopeType == RefTuple.RefScope.Unknown || tuple.Scope == RefTuple.RefScope.Unknown )
				return false;

			if ( this.scopeType == RefScope.SummaryValue || tuple.Scope == RefScope.SummaryValue )
				return this.scopeType == tuple.Scope;

			if ( this.scopeType == RefScope.Any )
				return true;

			if ( this.scopeType == RefScope.All )
				return true;

			if ( this.scopeType == RefTuple.RefScope.Identifier
				&& tuple.Scope == RefTuple.RefScope.Identifier )
				return string.Compare( this.scopeIdentifier, tuple.ScopeID ) == 0;

			if ( this.scopeType == RefTuple.RefScope.Index
				&& tuple.Scope == RefTuple.RefScope.Index )
				return this.scopeIndex == tuple.ScopeIndex;

			if ( this.scopeType == RefTuple.RefScope.RelativeIndex
				&& tuple.Scope == RefTuple.RefScope.RelativeIndex )
				return this.scopeIndex == tuple.ScopeIndex;

			return false;
		}

		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// SummaryValue matches only SummaryValue. Any and All make the result true before the
		/// names are compared. Only Index and RelativeIndex pairs are compared numerically, and
		/// every other scope pair returns false.
		/// </summary>
		public bool IsNumericScopeLTE( RefTuple tuple )
		{
			if ( this.scopeType == RefScope.SummaryValue || tuple.Scope == RefScope.SummaryValue )
				return this.scopeType == tuple.Scope;

			if ( this.scopeType == RefScope.Any || tuple.Scope == RefScope.Any )
				return true;

			if ( this.scopeType == RefScope.All || tuple.Scope == RefScope.All )
				return true;

			if ( this.refType != tuple.Type )
				return false;

			if ( this.refType == RefTuple.RefType.Identifier
				&& !RefParser.AreStringsEqual( this.refName, tuple.Name, true ) )
				return false;

			switch ( this.scopeType )
			{
				case RefScope.Index:
					switch ( tuple.Scope )
					{
						case RefScope.Index:
							return this.scopeIndex <= tuple.ScopeIndex;

						case RefScope.RelativeIndex:
							return this.scopeIndex <= this.scopeIndex + tuple.ScopeIndex ;
					}
					break;

				case RefScope.RelativeIndex:
					switch ( tuple.Scope )
					{
						case RefScope.Index:
							return this.scopeIndex + tuple.ScopeIndex <= tuple.ScopeIndex;

						case RefScope.RelativeIndex:
							return this.scopeIndex <= tuple.ScopeIndex;
					}
					break;
			}

			return false;
		}

		
		
		
		
		
		
		
		
		
		
		public bool IsNumericScopeGTE( RefTuple tuple )
		{
			if ( this.scopeType == RefScope.SummaryValue || tuple.Scope == RefScope.SummaryValue )
				return this.scopeType == tuple.Scope;

			if ( this.scopeType == RefScope.Any || tuple.Scope == RefScope.Any )
				return true;

			if ( this.scopeType == RefScope.All || tuple.Scope == RefScope.All )
				return true;

			if ( this.refType != tuple.Type )
				return false;

			if ( this.refType == RefTuple.RefType.Identifier
				&& !RefParser.AreStringsEqual( this.refName, tuple.Name, true ) )
				return false;

			switch ( this.scopeType )
			{
				case RefScope.Index:
					switch ( tuple.Scope )
					{
						case RefScope.Index:
							return this.scopeIndex >= tuple.ScopeIndex;

						case RefScope.RelativeIndex:
							return this.scopeIndex >= this.scopeIndex + tuple.ScopeIndex ;
					}
					break;

				case RefScope.RelativeIndex:
					switch ( tuple.Scope )
					{
						case RefScope.Index:
							return this.scopeIndex + tuple.ScopeIndex >= tuple.ScopeIndex;

						case RefScope.RelativeIndex:
							return this.scopeIndex >= tuple.ScopeIndex;
					}
					break;
			}

			return false;
		}

		
		
		
		
		
		/// <summary>
		/// Only numeric scopes can be advanced. For example, "x(3)" becomes "x(4)" and "x(-1)"
		/// becomes "x(+0)". Other scopes are left as they are and return false.
		/// </summary>
		public bool IncrementScope()
		{
			switch ( this.scopeType )
			{
				case RefTuple.RefScope.Index:
				case RefTuple.RefScope.RelativeIndex:
					this.scopeIndex++;
					return true;
			}

			return false;
		}

		
		
		
		
		/// <summary>
		/// This writes the tuple back in reference syntax. Any writes no parentheses. SummaryValue
		/// writes "()". Unknown parts are written as "?unknown?" markers.
		/// </summary>
		public void ToString( StringBuilder sb )
		{
			switch ( this.refType )
			{
				case RefType.Parent:
					sb.Append( RefTuple.ParentTypeString );
					break;

				case RefType.ExplicitThis:
					sb.Append( RefTuple.ExplicitThisTypeString );
					break;

				case RefType.Identifier:
					sb.Append( this.refName );
					break;

				case RefType.Unknown:
					sb.Append( @"?unknown?" );
					break;

				default:
					sb.Append( @"?default?" );
					break;
			}

			switch ( this.scopeType )
			{
				case RefScope.Any:
					break;

				default:
					sb.Append( '(' );

					switch ( this.scopeType )
					{
						case RefScope.Index:
							sb.Append( this.scopeIndex );
							break;

						case RefScope.RelativeIndex:
							// A zero or positive offset needs an explicit '+', so it is not read back as
							// an absolute Index. A negative value already carries its '-' from the
							// number formatting.
							if ( this.scopeIndex >= 0 )
								sb.Append( '+' );
							sb.Append( this.scopeIndex );
							break;

						case RefScope.Identifier:
							if ( this.ScopeIDRequiresQuotes )
								sb.Append( '"' ).Append( this.scopeIdentifier ).Append( '"' );
							else
								sb.Append( this.scopeIdentifier );
							
							break;

						case RefScope.SummaryValue:
							break;

						case RefScope.All:
							sb.Append( RefTuple.AllScopeString );
							break;

						case RefScope.Unknown:
							sb.Append( @"?unknown?" );
							break;

						default:
							sb.Append( @"?default?" );
							break;
					}

					sb.Append( ')' );
					break;
			}
		}

		
		
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			this.ToString( sb );

			return sb.ToString();
		}
		
	} 
}
