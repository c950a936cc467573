// Stand-in for PType, the ILRuntime add-on of protobuf-net (not the real library): the table of
// message types of the script layer by name.
using System;
using System.Collections.Generic;

namespace ProtoBuf
{
    public static class PType
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        public static void RegisterType(string metaName, Type type)
        {
            types[metaName] = type;
        }
    }
}
