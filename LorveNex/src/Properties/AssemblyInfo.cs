using System.Runtime.CompilerServices;

// The tests reach the parser (GmcSystem, GmcBlock) directly.
[assembly: InternalsVisibleTo("Tests")]
