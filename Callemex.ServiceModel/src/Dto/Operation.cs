/*
 * Undefined is 4, last, so default(Operation) is Add, not Undefined.
 */
namespace Callemex.ServiceModel.Dto;

public enum Operation
{
    Add, 
    Subtract, 
    Multiply, 
    Divide, 
    Undefined
}
