using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ELTATIX.Tests")]
