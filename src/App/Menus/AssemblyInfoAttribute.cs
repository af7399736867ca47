/*
 * Custom attribute whose constructor accepts a string and discards it.
 */
using System;
namespace App.Menus
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
