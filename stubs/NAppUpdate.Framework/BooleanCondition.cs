// Stand-in for the NAppUpdate.Framework library, which no package registry here serves.
namespace NAppUpdate.Framework.Conditions
{
    public class BooleanCondition
    {
    }
}
