/*
 * Four internal static Hashtable fields, shared by all callers because no instance is involved.
 */
using System.Collections;

internal class SharedTables
{
	internal static Hashtable ValueTable;
	internal static Hashtable NameTable;
	internal static Hashtable KeyTable;
	internal static Hashtable ScopeTable;
}
