using System;

namespace jaldezo
{


    internal class AssemblyInfoAttribute : Attribute
    {

        public AssemblyInfoAttribute(string str) { }
    }
}
