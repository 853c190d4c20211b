/*
 * Lets init-only setters and records compile where the base library lacks this type.
 */
namespace System.Runtime.CompilerServices
{
    public class IsExternalInit
    {
    }
}
