/*
 * Adds to the partial Resource.Styleable class one public static int array per styleable, with no
 * initializers. These partial classes merge with every other declaration of Resource in the
 * assembly, so a name listed here must not be declared again there, or the build fails.
 */
namespace Velbetro.Shop.MobileApp.Droid
{
    public partial class Resource
    {
        // The attribute ids of the styleables of the app's Android libraries, which Resource.Designer.cs sets.
        public partial class Styleable
        {
            /// <summary>
            /// Each field is null until something assigns it. The fields are not readonly, so any
            /// code reading one sees the array assigned last.
            /// </summary>
            public static int[] ActionBar, ActionBarLayout, ActionMenuItemView, ActionMenuView, ActionMode, ActivityChooserView,
                AlertDialog, AppBarLayout, AppBarLayoutStates, AppBarLayout_Layout, AppCompatImageView, AppCompatSeekBar,
                AppCompatTextHelper, AppCompatTextView, AppCompatTheme, BottomNavigationView, BottomSheetBehavior_Layout,
                ButtonBarLayout, CardView, CirclePageIndicator, CollapsingToolbarLayout, CollapsingToolbarLayout_Layout,
                ColorStateListItem, CompoundButton, CoordinatorLayout, CoordinatorLayout_Layout, DesignTheme,
                DrawerArrowToggle, FloatingActionButton, FloatingActionButton_Behavior_Layout, FontFamily, FontFamilyFont,
                ForegroundLinearLayout, LinearLayoutCompat, LinearLayoutCompat_Layout, ListPopupWindow, LoadingImageView,
                MapAttrs, MediaRouteButton, MenuGroup, MenuItem, MenuView, NavigationView, PopupWindow, PopupWindowBackgroundState,
                ProgressWheel, RecycleListView, RecyclerView, ScrimInsetsFrameLayout, ScrollingViewBehavior_Layout,
                SearchView, SignInButton, SnackbarLayout, Spinner, SwitchCompat, TabItem, TabLayout, TextAppearance,
                TextInputLayout, Toolbar, View, ViewBackgroundHelper, ViewPagerIndicator, ViewStubCompat;
        }
    }
}
