/*
 * Declares SubclassFr, a public class with no members, in CyneMex.
 */
namespace CyneMex
{
    public class SubclassFr
    {
    }
}
