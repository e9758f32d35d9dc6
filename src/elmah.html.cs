namespace Parsing
{
    using System;
    using System.Diagnostics;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;

    static class ParserRegistry
    {
        /// <summary>
        /// Curried: takes a pair of name lists, then the argument list, and returns a map, a set
        /// and the leftover list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly static FSharpFunc<Tuple<FSharpList<string>, FSharpList<string>>,
                                            FSharpFunc<FSharpList<string>,
                                                       Tuple<FSharpMap<string, string>,
                                                             FSharpSet<string>,
                                                             FSharpList<string>>>> Parser;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int Counter;

        static ParserRegistry()
        {
            // The static constructor runs once, before the first access to any static member, so
            // every caller shares this single Parser instance.
            Parser = new Program.ParserFunction(false);
        }
    }
}
