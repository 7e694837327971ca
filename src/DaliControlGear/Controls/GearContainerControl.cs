
/*
 * Declares a void callback type that receives one ControlGear when a selection changes.
 */
namespace DaliControlGear.Controls
{
    public delegate void GearContainerControlSelectionChangeEventHandler(ControlGear gear);
}
