/*
 * Shows a title, a three-by-three grid of provider tiles and an all-providers button in a
 * vertically centered stack. CreateGrid first calls InitializeArrays, which builds nine hidden
 * tiles, each a white rounded container holding an image and a transparent button. These are
 * exposed through ProviderContainers, ProviderImages and ProviderButtons, using the same index for
 * each tile. The grid then arranges the tiles into three vertical columns. Tile sizes come from
 * the shorter screen side, so the grid keeps the same dimensions in either orientation.
 */
using Galaxie.Core.Constant.UI;

using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class TopTvProviderView : RetryView, Controller.LoginController.ITopTvProviderView
    {
        /// <summary>
        /// Grid width is the login width share of the shorter screen side, minus side padding on
        /// both sides. Every tile size is derived from it.
        /// </summary>
        readonly int gridWidth = (int) (DefaultStyles.ScreenShorterSide * Dimensions.LOGIN_WIDTH_PERCENTAGE) - PaddingDimensions.LOGIN_SIDE_PADDING * 2;
        const int NB_ROW = 3;
        const int NB_COLUMN = 3;
        const int INTERIM_SPACING = 12;
        const int INTERIM_SPACING_TABLET = 18;
        IUIElementContainer gridContainer;
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = Constant.UI.LoadingStyle.WhiteLoaderOnBlackOpaqueBackground;

        public IButtonElement AllProvidersButton { get; private set; }
        /// <summary>
        /// These arrays are set during CreateViewContent and are null before it. They share one
        /// indexing, so entry i of each belongs to the same tile.
        /// </summary>
        public IButtonElement[] ProviderButtons { get; private set; }
        public IUIElementContainer[] ProviderContainers { get; private set; }
        public IImageElement[] ProviderImages { get; private set; }

        protected override void CreateViewContent()
        {
            var scrollView = new UIElementStackContainer(ContainerStyle.LoginMainContainer)
            {
                Orientation = Orientation.Vertical,
                Distribution = Distribution.Center
            };

            View.AddChild(scrollView);

            scrollView.AddChild(new UIElement { Height = 0 });

            var title = new TextElement(TextStyle.BlueTitle)
            {
                Text = Resources.Strings.TvProviderSelectCurrent,
                HorizontalLayoutGravity = LayoutGravity.Center,
                WidthMode = SizeMode.MatchParent
            };

            scrollView.AddChild(title);
            scrollView.AddChild(CreateGrid());

            scrollView.AddChild(new UIElement { Height = 0 });

            AllProvidersButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                Text = Resources.Strings.TvProviderListAllProviders,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                HorizontalLayoutGravity = LayoutGravity.Center
            };

            scrollView.AddChild(AllProvidersButton);
        }

        static int InterimSpacing() => DeviceUtils.IsTablet ? INTERIM_SPACING_TABLET : INTERIM_SPACING;

        IUIElement CreateGrid()
        {
            // Must run before the loop below, which reads ProviderContainers.
            InitializeArrays();

            // Three tile heights plus two gaps. With a gridWidth of 300 on a phone, tiles are 92
            // wide and 51 high, giving 3 * 51 + 2 * 12 = 177.
            var gridHeight = NB_ROW * IconHeight() + (NB_ROW - 1) * InterimSpacing();
            gridContainer = new UIElementStackContainer
            {
                HorizontalLayoutGravity = LayoutGravity.Center,
                Width = gridWidth,
                Height = gridHeight,
                Orientation = Orientation.Horizontal,
                Distribution = Distribution.Center
            };

            // Tiles are mapped row by row: column c takes indexes c, c + 3 and c + 6, so index 4
            // lands in the middle column of the middle row.
            for (var colIndex = 0; colIndex < NB_COLUMN; colIndex++)
            {
                var colContainer = new UIElementStackContainer
                {
                    Orientation = Orientation.Vertical,
                    Width = IconWidth(),
                };

                gridContainer.AddChild(colContainer);

                for (var rowIndex = 0; rowIndex < NB_ROW; rowIndex ++)
                    colContainer.AddChild(ProviderContainers[colIndex + (rowIndex * NB_COLUMN)]);
            }

            return gridContainer;
        }

        /// <summary>
        /// Keeps each tile at 16:9. The cast truncates, so 92 / 1.777 = 51.75 becomes 51.
        /// </summary>
        int IconHeight() => (int)(IconWidth() / (16f / 9f));

        /// <summary>
        /// Splits the grid width into three tiles after reserving two gaps. Integer division drops
        /// any remainder, for example (300 - 24) / 3 = 92.
        /// </summary>
        int IconWidth() => (gridWidth - (2 * InterimSpacing())) / NB_COLUMN;

        void InitializeArrays()
        {
            ProviderContainers = new IUIElementContainer[NB_COLUMN*NB_ROW];
            ProviderImages = new IImageElement[NB_COLUMN * NB_ROW];
            ProviderButtons = new IButtonElement[NB_COLUMN * NB_ROW];

            // Despite its name, the loop variable is the flat tile index, 0 to 8.
            for (var colIndex = 0; colIndex < NB_COLUMN * NB_ROW; colIndex++)
            {
                // Tiles start as Gone, so none is shown until its Visibility is changed.
                var providerContainer = new UIElementAbsoluteContainer
                {
                    BorderWidth = 0,
                    Width = IconWidth(),
                    Height = IconHeight(),
                    CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                    BackgroundColor = Color.WHITE,
                    Visibility = Visibility.Gone
                };

                // Indexes 3 and up fall in the second and third rows under the mapping in
                // CreateGrid. Only those tiles get a top gap, so the top row stays flush.
                if (colIndex >= NB_ROW)
                    providerContainer.MarginTop = InterimSpacing();

                ProviderContainers[colIndex] = providerContainer;

                var providerImage = new ImageElement
                {
                    WidthMode = SizeMode.MatchParent,
                    HeightMode = SizeMode.MatchParent,
                    HorizontalLayoutGravity = LayoutGravity.Center,
                    VerticalLayoutGravity = LayoutGravity.Center,
                    Padding  = DeviceUtils.IsTablet ? 10 : 5,
                    MarginLeft = 5,
                    MarginRight = 5
                };

                ProviderImages[colIndex] = providerImage;

                providerContainer.AddChild(providerImage);

                // The button is added after the image and matches the tile's size, so it covers
                // the whole tile. It is transparent normally and darkens the tile with a
                // half-alpha gray while pressed.
                var button = new ButtonElement
                {
                    BorderWidth = 0,
                    WidthMode = SizeMode.MatchParent,
                    HeightMode = SizeMode.MatchParent,
                    CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                };

                button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.Normal);
                button.SetBackgroundColorForState(Colors.GrayColorDarkAlpha50, ControlElementState.Pressed);

                ProviderButtons[colIndex] = button;

                providerContainer.AddChild(button);
            }
        }
    }
}
