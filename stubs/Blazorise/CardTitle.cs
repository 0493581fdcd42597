/*
 * Renders its content as a card-title heading, h5 unless Size is set.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Blazorise
{
    public class CardTitle : BaseComponent
    {
        [Parameter]
        public int? Size { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, $"h{Size ?? 5}");
            builder.AddAttribute(1, "class", "card-title");
            builder.AddContent(2, ChildContent);
            builder.CloseElement();
        }
    }
}
