/*
 * Parses an argument list against two name lists: names that take a following value and names that
 * are bare flags. A single parser built once in the static constructor is stored in a static
 * field; Main builds both name lists from its first two comma-separated arguments, feeds the rest
 * to that parser, and prints the values, the flags and the unparsed remainder on three lines.
 */
namespace Parsing
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;

    static class ParserRegistry
    {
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
            // Passing false selects ordinal, case-sensitive name matching.
            Parser = new Program.ParserFunction(false);
        }
    }

    static class Program
    {
        internal class ParserFunction(bool ignoreCase) : OptimizedClosures.FSharpFunc<Tuple<FSharpList<string>, FSharpList<string>>, FSharpList<string>, Tuple<FSharpMap<string, string>, FSharpSet<string>, FSharpList<string>>>
        {
            public override Tuple<FSharpMap<string, string>, FSharpSet<string>, FSharpList<string>> Invoke(Tuple<FSharpList<string>, FSharpList<string>> names, FSharpList<string> args)
            {
                var comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
                var values = MapModule.Empty<string, string>();
                var flags = SetModule.Empty<string>();
                // Parsing stops at the first unrecognised token; e.g. value names "-o", flags
                // "-v", args "-v -o out x" give values {-o: out}, flags {-v}, rest "x".
                for (; !args.IsEmpty; args = args.Tail)
                {
                    // A value name in last position has no value to take, so it falls to the flag
                    // check and otherwise ends the loop.
                    if (names.Item1.Contains(args.Head, comparer) && !args.Tail.IsEmpty)
                    {
                        // Map.Add replaces an earlier entry, so a repeated name keeps its last
                        // value.
                        values = values.Add(args.Head, args.Tail.Head);
                        // Skips the consumed value; the loop step then moves past it.
                        args = args.Tail;
                    }
                    else if (names.Item2.Contains(args.Head, comparer))
                        flags = flags.Add(args.Head);
                    else
                        break;
                }
                return Tuple.Create(values, flags, args);
            }
        }

        static void Main(string[] args)
        {
            // Fewer than two arguments throws; exactly two leaves an empty list to parse.
            var (values, flags, rest) = ParserRegistry.Parser.Invoke(Tuple.Create(ListModule.OfArray(args[0].Split(',')), ListModule.OfArray(args[1].Split(',')))).Invoke(ListModule.OfArray(args[2..]));
            Console.WriteLine(string.Join(" ", values) + "\n" + string.Join(" ", flags) + "\n" + string.Join(" ", rest));
        }
    }
}
