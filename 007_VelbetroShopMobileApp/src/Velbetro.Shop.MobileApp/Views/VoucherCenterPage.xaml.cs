/*
 * Builds, in code, the cell template for a voucher page, and offers two static factories that
 * create the page with a select-mode flag set. LoadDataTemplate returns a DataTemplate whose
 * factory runs once for each cell it creates. Each run builds two full card layouts in one
 * StackLayout and binds their visibility to the item's IsNoneVoucher flag, one directly and one
 * through BooleanInverseConverter. Item fields bind against the cell's BindingContext, while tap
 * commands are bound against the page itself through CreateTapGesture, so they reach commands on
 * the page's BindingContext. Localize and WithBinding let localized text and bindings be created
 * inline inside object initializers.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VoucherCenterPage : ContentPage
    {
        #region 变量、属性
        /// <summary>
        /// Nullable mode flag that starts as true; GetNormal and GetDefault overwrite it in an
        /// object initializer, which runs after the parameterless constructor has finished, so code
        /// inside that constructor still sees true.
        /// </summary>
        private bool? _IsSelectMode = true;
		#endregion

		#region 构造函数
		/// <summary>
		/// 获取正常模式
		/// </summary>
		public static VoucherCenterPage GetNormal() => new VoucherCenterPage() { _IsSelectMode = false };
		/// <summary>
		/// 获取选择模式
		/// </summary>
		/// <param name="isSelMode"></param>
		/// <returns></returns>
		public static VoucherCenterPage GetDefault(bool isSelMode) => new VoucherCenterPage() { _IsSelectMode = isSelMode };
		#endregion

		#region 模板
		/// <summary>
		/// Resolves a localization key by running the localizer markup extension by hand, outside
		/// XAML, once for each call; every cell built by the template calls it again.
		/// </summary>
		private static string Localize(string key)
        {
            // ProvideValue is reached through the IMarkupExtension interface and receives no
            // service provider; a null result passes the cast as null, while any non-string result
            // makes the cast throw InvalidCastException.
            return (string)((IMarkupExtension)new MobileLocalizerExtension { Text = key }).ProvideValue(null);
        }

		/// <summary>
		/// Applies a binding and returns the same object, so a bound Label, Span, Frame or Grid can
		/// be written as one expression inside a Children or Spans collection initializer.
		/// </summary>
		private static T WithBinding<T>(T target, BindableProperty property, BindingBase binding) where T : BindableObject
        {
            // SetBinding does not resolve the path now; the value is pulled once the target gets a
            // BindingContext, which for template content is the item given to the cell.
            target.SetBinding(property, binding);
            return target;
        }

		/// <summary>
		/// Builds a single-tap recognizer whose Command comes from the page and whose
		/// CommandParameter comes from the tapped item.
		/// </summary>
		private TapGestureRecognizer CreateTapGesture(string commandPath, string parameterPath)
        {
            // One tap is required, so a single touch on the card or button runs the command.
            TapGestureRecognizer tap = new TapGestureRecognizer()
            {
                NumberOfTapsRequired = 1,
            };
            // The source is the page itself, so a path such as "BindingContext.ViewDetailCommand"
            // reads the command from the page's BindingContext rather than from the list item the
            // cell is bound to.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: this));
            // With a null parameterPath no parameter binding is made, so CommandParameter stays at
            // its default of null; the "now use" button relies on this.
            if (parameterPath != null)
            {
                // No source is given here, so the path resolves against the cell's BindingContext;
                // for example "Id" sends the tapped item's Id to the command.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(parameterPath));
            }
            // Each call returns a new recognizer; a recognizer is not shared between views, so
            // every card and button gets its own.
            return tap;
        }

		/// <summary>
		/// Returns a template that builds a fresh view tree for each cell, so no view or binding
		/// object is shared between items; the work below repeats for every cell created.
		/// </summary>
		private DataTemplate LoadDataTemplate()
        {
            // The grid below has four rows (Auto, 45, 15, 15) and three columns (30, star, 200),
            // and a tap anywhere on it runs ViewDetailCommand with the item's Id;
            // Children.Add(view, left, right, top, bottom) uses exclusive right and bottom
            // indexes.
            return new DataTemplate(() =>
            {
                // --------> 布局模板
                // ------ 描述模板
                Grid contentGrid = new Grid()
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(0),
                    Margin = new Thickness(0, 0, 0, 5),
                    RowSpacing = 2,
                    ColumnSpacing = 0,
                    RowDefinitions =
                    {
                        new RowDefinition {Height = GridLength.Auto},
                        new RowDefinition {Height = 45},
                        new RowDefinition {Height = 15},
                        new RowDefinition {Height = 15},
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = 30},
                        new ColumnDefinition {Width = GridLength.Star},
                        new ColumnDefinition {Width = 200}
                    },
                    GestureRecognizers =
                    {
                        CreateTapGesture("BindingContext.ViewDetailCommand", "Id")
                    }
                };


                #region ------ 第一行、左侧
                // Holds a 30 by 30 circle; CornerRadius 30 on a 30-unit box rounds it fully, and
                // the -25 left margin moves it 25 units to the left, so only 5 of its 30 units
                // start inside the 30-wide first column.
                StackLayout symbolStackLayout = new StackLayout()
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children =
                    {
                        new Frame{
                            // Colors are built from byte values divided by 255 because Color takes
                            // components from 0 to 1; 255d/255 is 1.0, so this is opaque white,
                            // and 85d/255 elsewhere is about 0.333.
                            HeightRequest = 30,
							WidthRequest = 30,
							CornerRadius = 30,
                            Padding = new Thickness(0),
							HasShadow = true,
                            Margin = new Thickness(-25,0,0,0),
                            BackgroundColor = new Color(255d / 255, 255d / 255, 255d / 255, 255d / 255),
                            VerticalOptions = LayoutOptions.Center,
                        }
                    }
                };
                // Left 0, right 1, top 0, bottom 4: the circle fills column 0 across all four rows
                // and is centered in that height.
                contentGrid.Children.Add(symbolStackLayout, 0, 1, 0, 4);
                #endregion
                #region ------ 第一行、中心
                // 第一行、左侧中心
                #region ---- Topping价格
                StackLayout valueLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    Margin = new Thickness(0, 0, 10, 0),
                    Padding = new Thickness(0),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        WithBinding(new Label
                        {
                            FontSize = 18,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.StartAndExpand,
                            VerticalOptions = LayoutOptions.StartAndExpand,
                            Margin = new Thickness(0,0,0,-2),
                        }, Label.TextProperty, new Binding("Value", BindingMode.Default, new Converters.CurrencyConverter(), "1")),
                        WithBinding(new Label()
                        {
                            FontSize = 16,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.EndAndExpand,
                            VerticalOptions = LayoutOptions.Center,
                            Margin = new Thickness(0,0,10,-2),
                        }, Label.TextProperty, new Binding("VoucherTypeName")),
                    }
                };
                // Columns 1 to 3 exclusive means the value row spans the star column and the
                // 200-wide column; the value label is passed through CurrencyConverter with
                // parameter "1", and the -2 bottom margins pull both labels 2 units toward the
                // next row.
                contentGrid.Children.Add(valueLayout, 1, 3, 0, 1);
                #endregion
                #endregion
                #region ------ 第二行、中心
                // The ApplyFor and Condition lines share row 1, which is fixed at 45 units, so
                // with 5 units of spacing between them and the 5-unit top margin, long wrapped
                // text has little height to grow into.
                StackLayout condition = new StackLayout
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(0,5,10,0),
                    Spacing = 5,
                    Children =
                    {
                        new Label()
                        {
                            // CharacterWrap breaks at any character, not only at word boundaries,
                            // so long text without spaces still wraps inside the available width.
                            LineBreakMode = LineBreakMode.CharacterWrap,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FormattedText = new FormattedString()
                            {
                                Spans =
                                {
                                    new Span{Text="Apply for"},
                                    new Span{Text=": "},
                                    WithBinding(new Span(), Span.TextProperty, new Binding("ApplyFor"))
                                },
                            }
                        },
                        new Label()
                        {
                            LineBreakMode = LineBreakMode.CharacterWrap,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FormattedText = new FormattedString()
                            {
                                Spans =
                                {
                                    new Span{Text="Condition"},
                                    new Span{Text=": "},
                                    WithBinding(new Span(), Span.TextProperty, new Binding("Condition"))
                                },
                            }
                        }
                    }
                };
                // Placed in row 1 across columns 1 and 2; the "Apply for" and "Condition" captions
                // are fixed text, while the validity caption below goes through Localize.
                contentGrid.Children.Add(condition, 1, 3, 1, 2);
                #endregion
                #region ------ 第三行、中心
                // Shows "validity: start to end"; each date goes through DateTimeConverter with
                // the localized DateFormat string as its parameter, and that string is read once
                // when this cell is built.
                Label valLabel = new Label()
                {
                    Style = Application.Current.Resources["LabelTextColor"] as Style,
                    Margin = new Thickness(0, 0, 10, 0),
                    FormattedText = new FormattedString()
                    {
                        Spans =
                        {
                            new Span{Text=Localize("VoucherValidity")},
                            new Span{Text=": "},
                            WithBinding(new Span(), Span.TextProperty, new Binding("UsageStart", BindingMode.Default, new ValleLia.Mobile.Forms.Converters.DateTimeConverter(), Localize("DateFormat"))),
                            new Span{Text=" to "},
                            WithBinding(new Span(), Span.TextProperty, new Binding("UsageEnd", BindingMode.Default, new ValleLia.Mobile.Forms.Converters.DateTimeConverter(), Localize("DateFormat"))),
                        },
                    }
                };
                // Row 2 is 15 units high, so the validity line is sized for a single line of text;
                // row 3 gets no child here and stays as 15 units of empty space.
                contentGrid.Children.Add(valLabel, 1, 3, 2, 3);
                #endregion

                #region ------ 有奖励的部分
                // 已领取
                Frame frame = WithBinding(new Frame
                {
                    CornerRadius = 25,
                    BorderColor = new Color(255d / 255, 85d / 255, 0, 255d / 255),
                    HasShadow = false,
                    Margin = new Thickness(0),
                    Padding = new Thickness(14,7),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    GestureRecognizers =
                    {
                        CreateTapGesture("BindingContext.ImmediateUseCommand", null)
                    },
                    Content = new Label()
                    {
                        Text = Localize("VoucherNowUse"),
                        Style = Application.Current.Resources["LabelTextColor"] as Style,
                        BackgroundColor = Color.Transparent
                    }
                }, VisualElement.IsVisibleProperty, new Binding("IsHasAward", BindingMode.TwoWay, new ValleLia.Mobile.Forms.Converters.BooleanInverseConverter()));
                // 未领取
                Frame frame2 = WithBinding(new Frame
                {
                    CornerRadius = 25,
                    BorderColor = new Color(255d / 255, 85d / 255, 0, 255d / 255),
                    HasShadow = false,
                    Margin = new Thickness(0),
                    Padding = new Thickness(14, 7),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = new Color(255d / 255, 85d / 255, 0, 255d / 255),
                    GestureRecognizers =
                    {
                        CreateTapGesture("BindingContext.ImmediateTakeCommand", "Id")
                    },
                    Content = new Label()
                    {
                        Text = Localize("VoucherNowTake"),
                        Style = Application.Current.Resources["LabelTextColor"] as Style,
                        TextColor = new Color(255d/255, 255d/255, 255d/255, 255d/255),
                        BackgroundColor = new Color(255d/255, 85d/255, 0, 255d/255)
                    }
                }, VisualElement.IsVisibleProperty, new Binding("IsHasAward", BindingMode.TwoWay));
                // Holds two buttons bound to the same IsHasAward flag, the "now use" one through
                // BooleanInverseConverter and the "now take" one directly; both bindings are
                // TwoWay, so a change to IsVisible on either frame is written back to IsHasAward.
                var awardStackLayout = new StackLayout()
                {
                    HeightRequest = 75,
                    WidthRequest = 150,
                    BackgroundColor = new Color(249d/255, 249d/255, 249d/255, 255d/255),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        frame,
                        frame2
                    }
                };
                // This card is shown when IsNoneVoucher is true; the star column takes the details
                // and the Auto column takes the 150-wide button panel, with 2 units between them.
                Grid voucherGrid = WithBinding(new Grid()
                {
                    BackgroundColor = new Color(255d / 255, 242d / 255, 229d / 255, 255d / 255),
                    ColumnSpacing = 2,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition{Width = GridLength.Star},
                        new ColumnDefinition{Width = GridLength.Auto}
                    }
                }, VisualElement.IsVisibleProperty, new Binding("IsNoneVoucher"));
                // Details go in column 0 (star) and the button panel in column 1 (Auto), so the
                // panel keeps its requested width and the details take what remains.
                voucherGrid.Children.Add(contentGrid, 0, 0);
                // awardStackLayout asks for 75 by 150, so the Auto column is about 150 wide unless
                // the buttons need more.
                voucherGrid.Children.Add(awardStackLayout, 1, 0);
                // Wraps the card with zero margin and padding; visibility is bound on voucherGrid
                // inside it, not on this wrapper.
                StackLayout voucherStackLayout = new StackLayout()
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Children =
                    {
                        voucherGrid
                    }
                };
                #endregion

                #region ------ 无可领取的部分
                // Builds the second card, shown when IsNoneVoucher is false; it repeats the row
                // and column sizes and the ViewDetailCommand tap of contentGrid, but with a 5-unit
                // right margin where contentGrid has none.
                Grid noneContentGrid = new Grid()
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(0),
                    Margin = new Thickness(0, 0, 5, 5),
                    RowSpacing = 2,
                    ColumnSpacing = 0,
                    RowDefinitions =
                    {
                        new RowDefinition {Height = GridLength.Auto},
                        new RowDefinition {Height = 45},
                        new RowDefinition {Height = 15},
                        new RowDefinition {Height = 15},
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = 30},
                        new ColumnDefinition {Width = GridLength.Star},
                        new ColumnDefinition {Width = 200}
                    },
                    GestureRecognizers =
                    {
                        CreateTapGesture("BindingContext.ViewDetailCommand", "Id")
                    }
                };
                // Same white 30-unit circle as the first card, again shifted 25 units left past
                // the start of column 0.
                StackLayout noneSymbolStackLayout = new StackLayout()
                {
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children =
                    {
                        new Frame{
                            // HasShadow asks the platform renderer for a shadow on this frame; the
                            // circle has no content, so only its shape and shadow are visible.
                            HeightRequest = 30,
                            WidthRequest = 30,
                            CornerRadius = 30,
                            Padding = new Thickness(0),
                            HasShadow = true,
                            Margin = new Thickness(-25,0,0,0),
                            BackgroundColor = new Color(255d / 255, 255d / 255, 255d / 255, 255d / 255),
                            VerticalOptions = LayoutOptions.Center,
                        }
                    }
                };
                // As in the first card, the circle spans column 0 and all four rows (top 0, bottom
                // 4).
                noneContentGrid.Children.Add(noneSymbolStackLayout, 0, 1, 0, 4);
                // Same value and type-name labels as valueLayout, except that the row is centered
                // vertically instead of filling its cell.
                StackLayout noneValueLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    Margin = new Thickness(0, 0, 10, 0),
                    Padding = new Thickness(0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Children =
                    {
                        WithBinding(new Label
                        {
                            FontSize = 18,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.StartAndExpand,
                            VerticalOptions = LayoutOptions.StartAndExpand,
                            Margin = new Thickness(0,0,0,-2),
                        }, Label.TextProperty, new Binding("Value", BindingMode.Default, new Converters.CurrencyConverter(), "1")),
                        WithBinding(new Label()
                        {
                            FontSize = 16,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FontAttributes = FontAttributes.Bold,
                            HorizontalOptions = LayoutOptions.EndAndExpand,
                            VerticalOptions = LayoutOptions.Center,
                            Margin = new Thickness(0,0,10,-2),
                        }, Label.TextProperty, new Binding("VoucherTypeName")),
                    }
                };
                // Placed in row 0 across columns 1 and 2, matching valueLayout in the first card.
                noneContentGrid.Children.Add(noneValueLayout, 1, 3, 0, 1);
                // Same two caption lines as condition, but with no right margin, where condition
                // has 10 units.
                StackLayout noneCondition = new StackLayout
                {
                    Margin = new Thickness(0,5,0,0),
                    Spacing = 5,
                    Children =
                    {
                        new Label()
                        {
                            // Character wrapping, as in the first card, so long ApplyFor values
                            // break at any position in the fixed 45-unit row.
                            LineBreakMode = LineBreakMode.CharacterWrap,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FormattedText = new FormattedString()
                            {
                                Spans =
                                {
                                    new Span{Text="Apply for"},
                                    new Span{Text=": "},
                                    WithBinding(new Span(), Span.TextProperty, new Binding("ApplyFor"))
                                },
                            }
                        },
                        new Label()
                        {
                            LineBreakMode = LineBreakMode.CharacterWrap,
                            Style = Application.Current.Resources["LabelTextColor"] as Style,
                            FormattedText = new FormattedString()
                            {
                                Spans =
                                {
                                    new Span{Text="Condition"},
                                    new Span{Text=": "},
                                    WithBinding(new Span(), Span.TextProperty, new Binding("Condition"))
                                },
                            }
                        }
                    }
                };
                // Row 1, columns 1 and 2, matching the first card.
                noneContentGrid.Children.Add(noneCondition, 1, 3, 1, 2);
                // Same validity line as valLabel, with the same converter, DateFormat parameter
                // and fixed " to " separator.
                Label noneValLabel = new Label()
                {
                    Style = Application.Current.Resources["LabelTextColor"] as Style,
                    Margin = new Thickness(0, 0, 10, 0),
                    FormattedText = new FormattedString()
                    {
                        Spans =
                        {
                            new Span{Text=Localize("VoucherValidity")},
                            new Span{Text=": "},
                            WithBinding(new Span(), Span.TextProperty, new Binding("UsageStart", BindingMode.Default, new ValleLia.Mobile.Forms.Converters.DateTimeConverter(), Localize("DateFormat"))),
                            new Span{Text=" to "},
                            WithBinding(new Span(), Span.TextProperty, new Binding("UsageEnd", BindingMode.Default, new ValleLia.Mobile.Forms.Converters.DateTimeConverter(), Localize("DateFormat"))),
                        },
                    }
                };
                // Row 2, columns 1 and 2; row 3 again gets no child.
                noneContentGrid.Children.Add(noneValLabel, 1, 3, 2, 3);
                // The right-hand panel of this card holds only a rounded outlined label and no
                // gesture recognizer, so taps on it run no command from this code.
                StackLayout noneTakeStackLayout = new StackLayout()
                {
                    HeightRequest = 75,
                    WidthRequest = 150,
                    BackgroundColor = new Color(249d/255, 249d/255, 249d/255, 255d/255),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        new Frame
                        {
                            // CornerRadius 80 is larger than the frame's likely height, so the
                            // outline is drawn with fully rounded ends, and the padding of 10 by
                            // 19 gives the label room to be rotated.
                            CornerRadius = 80,
                            BorderColor = new Color(255d/255, 85d/255, 0, 255d/255),
                            HasShadow = false,
                            Margin = new Thickness(0),
                            Padding = new Thickness(10,19),
                            BackgroundColor = Color.Transparent,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            Content = new Label()
                            {
                                Text = Localize("VoucherNoneTake"),
                                Style = Application.Current.Resources["LabelTextColor"] as Style,
                                TextColor = new Color(255d/255, 85d/255, 0, 255d/255),
                                BackgroundColor = Color.Transparent,
                                Rotation = 15,
                            }
                        }
                    }
                };
                // Bound to the same IsNoneVoucher flag as voucherGrid, but through
                // BooleanInverseConverter, so the same flag decides both cards; ColumnSpacing is
                // not set, so the default spacing applies.
                Grid noneGrid = WithBinding(new Grid()
                {
                    BackgroundColor = new Color(255d / 255, 242d / 255, 229d / 255, 255d / 255),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition{Width = GridLength.Star},
                        new ColumnDefinition{Width = GridLength.Auto}
                    }
                }, VisualElement.IsVisibleProperty, new Binding("IsNoneVoucher", BindingMode.Default, new ValleLia.Mobile.Forms.Converters.BooleanInverseConverter()));
                // Details in the star column and the label panel in the Auto column, as in the
                // first card.
                noneGrid.Children.Add(noneContentGrid, 0, 0);
                // noneTakeStackLayout also asks for 150 by 75, so both cards give their right
                // column the same requested size.
                noneGrid.Children.Add(noneTakeStackLayout, 1, 0);
                #endregion

                // Both cards are always added to the tree of every cell; which one shows is
                // decided only by the IsVisible bindings above, and the root adds 10 units of
                // margin on the left and top.
                StackLayout rootLayout = new StackLayout()
                {
                    Margin = new Thickness(10, 10, 0, 0),
                    BackgroundColor = Color.Transparent,
                    Children =
                    {
                        voucherStackLayout,
                        noneGrid
                    }
                };

                // <-------- 布局模板
                // --------> 描述模板
                return new ViewCell
                {
                    View = rootLayout
                };
                // <--------
            });
        }
        #endregion
    }
}
