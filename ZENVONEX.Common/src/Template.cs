/*
 * Declares an empty public class that has no members and no behaviour.
 */
namespace ZENVONEX
{
    public class Template
    {
    }
}
