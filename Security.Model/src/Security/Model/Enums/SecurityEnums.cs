/*
 * Gathers the enums the security layer uses for statuses, lookups and fixed IDs, along with two
 * helpers that turn an enum value into display text. Each helper reflects over the value's enum
 * field and returns the text of one attribute, falling back to the member name, so ResultPinCode
 * members, which carry both attributes, render in either form.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Security.Model.Enums
{
    public class SecurityEnums
    {
        /// <summary>
        /// Reads the DescriptionAttribute text; for example ResultPinCode.InvalidEmployee returns
        /// its Description string, while Language.Arabic, which has no attribute, returns "Arabic".
        /// </summary>
        public static string GetEnumArabicDescription(Enum value)
        {
            // ToString yields the member name, which GetField uses to find the declared field, so
            // the value must be a single defined member.
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);

            return attributes.Length > 0
                ? attributes[0].Description
                : value.ToString();
        }


        /// <summary>
        /// Same lookup over EnDescAttribute: ResultPinCode.InvalidEmployee gives "Invalid
        /// Employee", while AuthenticationType.FormAuthentication gives "FormAuthentication".
        /// </summary>
        public static  string GetEnumEnglishDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            EnDescAttribute [] attributes = (EnDescAttribute[])field.GetCustomAttributes(typeof(EnDescAttribute), false);
            // EnDescAttribute keeps the default usage, which allows one instance per member, so
            // index 0 is the only match.
            return attributes.Length > 0
                ? attributes[0].EnDesc
                : value.ToString();
        }
         
        public enum AssignmentType
        {
            InternalEmployee = 1,
            Physician = 2,
            None = 3
        };

        public enum AuthenticationType
        {
            WindowsAuthentication = 1,
            FormAuthentication = 2
        };
        
        public enum BusinessActionEnum
        {
            Add = 1,
        }

        public enum BusinessEntityEnum
        {
            ClinicalSheet = 400017,
        }

        public enum ChangePasswordStatus
        {
            Success = 1,
            Failure = 2,
            PasswordMismatch = 3,
            AuthenticationTypeChanged = 4
        };

        public enum EmployeeTypeEnum
        {
            Internal = 1,
            External = 2,
            None = 3,
        };

        public enum ITPublishSheetEnum
        {
            Success = 1,
            Fail = 2,
            DuplicateSheet = 3,
        }

        public enum Language
        {
            English = 1,
            Arabic = 2

        }

        public enum LoginReturnValue
        {
            Success = 1,
            WrongPassword = 2,
            WrongUserName = 3
        }

        public enum ModuleEnum
        {
            ClinicalSheetSubModule = 400014,
        }

        public enum RelatedUserType
        {
            Physicain = 1,
            Employee = 2
        };

        public enum ResetPasswordStatus
        {
            Success = 1,
            Failure = 2,
            AuthenticationTypeChanged = 3
        };
        
      
        /// <summary>
        /// Each member carries both attributes, so either helper returns its own text rather than
        /// the member name.
        /// </summary>
        public enum ResultPinCode
        {
            [EnDesc("Success")]
            [Description("تم بنجاح")]
            Success = 1,
            [EnDesc("Invalid pin code. Please Verify your entry and try again")]
            [Description("الرمز السري غير صحيح. يرجي ادخال رمز سري صحيح")]
            InvalidPinCode = 2,
            [EnDesc("Invalid Employee")]
            [Description("موظف غير صحيح")]
            InvalidEmployee = 3,
        }
        
        public enum RoleStatusLookup
        {
            Active = 1,
            InActive = 2
        }

        public enum SaveResult
        {
            Success = 1,
            Failure = 2,
            Concurrency = 3,
            NameExists = 4,
            ValidData = 5,
            InValidData = 6,
            InValidUserName = 7,
            InValidDisplayName = 8,
            InValidEmail = 9,
            InValidPassword = 10,
            EmployeeExists = 11,
            PhysicianExists = 12,
            ArabicNameExists = 13,
            GroupAssignedToRole = 14
        };
        
        public enum StaticReportParameter
        {
            /// <summary>
            /// StaticReportParameter alone starts at 0; every other enum here starts at 1 or
            /// higher, so a default-initialized field of those types holds no named member.
            /// </summary>
            EntityId = 0,
            UserId = 1,
            DisplayName = 2
        };
    }
}
