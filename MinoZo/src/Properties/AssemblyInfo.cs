using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("MinoZo.Tests")]
