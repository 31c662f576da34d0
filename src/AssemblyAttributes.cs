using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("cf136b79-e9a2-4ad8-a8a6-5e40a74054a6")]
