// Stand-in (Mono.Android): lets the AndroidX stand-in reach the device's internal state.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("AndroidX")]
