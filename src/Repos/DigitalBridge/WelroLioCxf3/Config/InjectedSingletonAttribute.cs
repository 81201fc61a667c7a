/*
 * Class-only attribute with no members, so it carries no data.
 */
using System;

namespace WelroLio.Core.Config
{
    [AttributeUsage(AttributeTargets.Class)]
    public class InjectedSingletonAttribute : Attribute
    {
    }
}
