// A stand-in for the Blazorise package, which the package registry does not serve:
// only the components and members that the app's page uses, rendering Bootstrap 4 markup.
using Microsoft.AspNetCore.Components;

namespace Blazorise
{
    public enum Color
    {
        None,
        Primary,
        Secondary,
        Success,
        Warning,
        Danger,
        Info,
        Light,
        Dark,
    }

    public enum MaskType
    {
        None,
        RegEx,
    }

    public abstract class BaseComponent : ComponentBase
    {
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        protected static string ColorClass(Color color)
        {
            return color == Color.None ? "" : $" btn-{color.ToString().ToLowerInvariant()}";
        }
    }
}
