using System.Runtime.CompilerServices;

// The tests drive the library's internal tabs and nodes as ECATMain joins them.
[assembly: InternalsVisibleTo("Tests")]
