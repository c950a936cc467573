// Stand-in for Beebyte Obfuscator's attributes (Beebyte.Obfuscator.Skip, SkipRename): markers that tell the obfuscator to leave a name alone; nothing reads them here.
using System;

namespace Beebyte.Obfuscator
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class SkipAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class SkipRenameAttribute : Attribute
    {
    }
}
