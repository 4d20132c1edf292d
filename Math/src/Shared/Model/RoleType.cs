/*
 * Roles with explicit values: Dean 3, Teacher 4, Student 5.
 */
using System;

namespace Math.Shared.Model
{
    /// <summary>
    /// 二进制数代表是否
    /// </summary>
    public enum RoleType
    {
        Dean = 3,
        Teacher = 4,
        Student = 5,
    }
}
