using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Alnonex.Framework.Quote.Tests")]
