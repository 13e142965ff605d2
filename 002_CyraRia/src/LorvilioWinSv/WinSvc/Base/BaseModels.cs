/*
 * Wraps a model of any type T for DataAnnotations validation. The custom validator on Model
 * validates the wrapped value separately and stores the outcome in that value's IsValid, while
 * always reporting success to the outer check. BaseModel holds only a company id.
 */
using DataAnnotationsValidator;
using System.ComponentModel.DataAnnotations;

namespace LorvilioWinSv.WinSvc.Base
{
    public class BaseModels<T> : IValidate
    {
        [CustomValidation(typeof(BaseModels<string>.ValidateModel), "Validate")]
        public T Model { get; set; }

        public bool IsValid { get; set; }
        public string ErrorMessage { get; set; }

        public class ValidateModel
        {
            public static ValidationResult Validate(object value, ValidationContext context)
            {
                // A value that is unset or does not implement IValidate has no IsValid to set.
                var instance = value as IValidate;

                // This overload checks Required properties but not other property attributes, and
                // passing null for results discards the messages, leaving only the bool.
                if (instance != null)
                    instance.IsValid = Validator.TryValidateObject(instance, new ValidationContext(instance, null, context.Items), null);

                // Success is returned either way, so an invalid inner model never fails the outer
                // validation; callers must read Model.IsValid.
                return ValidationResult.Success;
            }
        }
    }

    public class BaseModel
    {
        public int companyid { set; get; }

    }
}
