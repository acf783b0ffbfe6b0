// Stand-in for the PDFTron SDK: its wrappers in 005 read the SDK's internal handles, as in one assembly.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PDFNetAndroid")]
