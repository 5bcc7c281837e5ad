/*
 * Declares an empty class in the Bime namespace with no members.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows;
using Tools.Cmn;

namespace Bime
{
    public class ResourceDictionaryFirstPage
    {

    }
}
