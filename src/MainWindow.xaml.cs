using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Threading;
using FancyAnimation.Properties;

namespace FancyAnimation
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The counter counts MenuItemDelayTimer ticks. Its value picks which menu piece slides in
        /// next.
        /// </summary>
        public int MenuItemCounter = 0;
        public DispatcherTimer TitleAnimationOutTimer = new DispatcherTimer();
        public DispatcherTimer SeperatorYDelayTimer = new DispatcherTimer();
        public DispatcherTimer MenuItemDelayTimer = new DispatcherTimer();

        public MainWindow()
        {
            InitializeComponent();
            // This replaces the timer created in the field initializer. The Tick handler is
            // attached only to this new instance, which is the one that later gets started.
            TitleAnimationOutTimer = new DispatcherTimer();
            TitleAnimationOutTimer.Tick += TitleAnimationOutTimer_Tick;
            // This is the pause between the title settling and the title sliding out. It starts
            // only after the in-animation completes.
            TitleAnimationOutTimer.Interval = TimeSpan.FromSeconds(2);

            SeperatorYDelayTimer = new DispatcherTimer();
            SeperatorYDelayTimer.Tick += SeperatorYDelayTimer_Tick;
            // This delay lets the X stretch, which takes 0.25 s, mostly finish before the Y
            // stretch begins.
            SeperatorYDelayTimer.Interval = TimeSpan.FromSeconds(0.2);
            
            MenuItemDelayTimer = new DispatcherTimer();
            MenuItemDelayTimer.Tick += MenuItemDelayTimer_Tick;
            // The menu reveal takes 11 of these 0.2 s ticks, about 2.2 s in all, and each 0.5 s
            // slide overlaps the next one.
            MenuItemDelayTimer.Interval = TimeSpan.FromSeconds(0.2);

            // The title and its clip start in the same frame so their opposite motions cancel on
            // the mask.
            TitleAnimationIn();
            TitleClipAnimationIn();
        }

        //Starts the Title Animation In, with a Sine ease
        public void TitleAnimationIn()
        {
            //Get's the RenderTransform variable from the Title grid, as a Transform group
            TransformGroup transformGroup = Title.RenderTransform as TransformGroup;

            //Creats a new TranslateTransform
            TranslateTransform translateTransform = new TranslateTransform();

            //Adds this particular Transform, 'translateTransform', to the Title Transform group
            transformGroup.Children.Add(translateTransform);

            //Creates a new DoubleAnimation. This will animate the 'Y' value of the translateTransform by describing the 'From', 'To', 'Duration' and the 'Easing type'.
            //Once done, this will call the "TitleAnimationIn_Completed" event
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 50;
            doubleAnimation.To = -10;
            doubleAnimation.Duration = TimeSpan.FromSeconds(1);
            doubleAnimation.EasingFunction = new SineEase();
            // Only this animation's completion drives the sequence onward. The clip animation has
            // no Completed handler.
            doubleAnimation.Completed += TitleAnimationIn_Completed;
            translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
        }

        //Starts the Title Animation Out, with a Power ease
        public void TitleAnimationOut()
        {
            TransformGroup transformGroup = Title.RenderTransform as TransformGroup;
            TranslateTransform translateTransform = new TranslateTransform();
            // Each call appends a new TranslateTransform to the group, and the one added by
            // TitleAnimationIn keeps holding its final -10 after its animation ends. The two
            // offsets add up, so this runs from -10 to 40 on screen, not 0 to 50.
            transformGroup.Children.Add(translateTransform);

            //This animation has a 'Power Ease'
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            doubleAnimation.To = 50;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.75);
            doubleAnimation.EasingFunction = new PowerEase();
            doubleAnimation.Completed += TitleAnimationOut_Completed;
            translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
        }

        //Starts the TitleClip Animation In, with a Sine ease
        public void TitleClipAnimationIn()
        {
            TransformGroup transformGroup = TitleClip.Transform as TransformGroup;
            TranslateTransform translateTransform = new TranslateTransform();
            // The clip moves opposite to the title. The title's own RenderTransform also moves the
            // clip, since a clip is applied in the element's local space. On screen the clip stays
            // near 0, from -50+50 to 10-10, while the text rises 60 through it.
            transformGroup.Children.Add(translateTransform);
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = -50;
            doubleAnimation.To = 10;
            doubleAnimation.Duration = TimeSpan.FromSeconds(1);
            doubleAnimation.EasingFunction = new SineEase();
            translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
        }

        //Starts the TitleClip Animation Out, with a Power ease
        public void TitleClipAnimationOut()
        {
            TransformGroup transformGroup = TitleClip.Transform as TransformGroup;
            TranslateTransform translateTransform = new TranslateTransform();
            // The clip's group also keeps the earlier translate at its final 10, so the clip
            // really moves from 10 to -40. It moves up while the title moves down, which hides the
            // title as it slides out.
            transformGroup.Children.Add(translateTransform);
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            doubleAnimation.To = -50;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.75);
            doubleAnimation.EasingFunction = new PowerEase();
            translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
        }

        //Starts the Seperator X Scale Animation, with a Sine ease
        public void SeperatorScaleXAnimation()
        {
            TransformGroup transformGroup = Seperator.RenderTransform as TransformGroup;
            ScaleTransform scaleTransform = new ScaleTransform();
            // This ScaleTransform stays in the group after the animation ends, holding ScaleX at
            // 4. The 50-wide divider therefore stays 200 wide, scaled about its centre through
            // RenderTransformOrigin 0.5,0.5.
            transformGroup.Children.Add(scaleTransform);
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 1;
            doubleAnimation.To = 4;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.25);
            doubleAnimation.EasingFunction = new SineEase();
            scaleTransform.BeginAnimation(ScaleTransform.ScaleXProperty, doubleAnimation);
        }

        //Starts the Seperator Y Scale Animation, with a Sine ease
        public void SeperatorScaleYAnimation()
        {
            TransformGroup transformGroup = Seperator.RenderTransform as TransformGroup;
            ScaleTransform scaleTransform = new ScaleTransform();
            // This is a second ScaleTransform beside the X one. Because the group multiplies them,
            // the final divider is 4 times wider and 6 times taller: 200 by 12.
            transformGroup.Children.Add(scaleTransform);
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 1;
            doubleAnimation.To = 6;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.7);
            doubleAnimation.EasingFunction = new SineEase();
            doubleAnimation.Completed += SeperatorScaleYAni_Completed;
            scaleTransform.BeginAnimation(ScaleTransform.ScaleYProperty, doubleAnimation);
        }

        //Starts the Shape Animation for the background and seperators of the menu, with a Sine ease
        public void MenuShapeAnimation(Shape MenuItem)
        {
            TransformGroup transformGroup = MenuItem.RenderTransform as TransformGroup;
            TranslateTransform translateTransform = new TranslateTransform();
            // The menu shapes start at Canvas.Left -200 or -190. A shift of exactly 200 brings
            // them to 0 or 10, flush with the window's left edge. Changing either number moves the
            // menu off or past the edge.
            transformGroup.Children.Add(translateTransform);
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            doubleAnimation.To = 200;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.5);
            doubleAnimation.EasingFunction = new SineEase();
            translateTransform.BeginAnimation(TranslateTransform.XProperty, doubleAnimation);
        }

        //Starts the Text Animation for the menu item titles, with a Sine ease
        public void MenuTextAnimation(TextBlock MenuItem)
        {
            // The three letters of the menu title each get their own translate. MenuTitle's Grid
            // sits at Canvas.Left -200, so every letter must move the full 200 to come into view.
            TransformGroup transformGroup = MenuItem.RenderTransform as TransformGroup;
            TranslateTransform translateTransform = new TranslateTransform();
            transformGroup.Children.Add(translateTransform);
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            doubleAnimation.To = 200;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.5);
            doubleAnimation.EasingFunction = new SineEase();
            translateTransform.BeginAnimation(TranslateTransform.XProperty, doubleAnimation);
        }

        //Starts the Animation for Mouseover for the menu item titles, with a Sine ease
        public void MenuMouseoverAnimation(TextBlock MenuItem, int Movement)
        {
            TransformGroup transformGroup = MenuItem.RenderTransform as TransformGroup;
            TranslateTransform translateTransform = new TranslateTransform();
            // The group grows by one TranslateTransform per mouse enter or leave, and every one
            // stays at its end value. An enter of +10 followed by a leave of -10 returns the text
            // to its resting place only because the two offsets sum to 0. Unpaired events leave
            // the text shifted.
            transformGroup.Children.Add(translateTransform);
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            // Movement is in device-independent pixels. A positive value moves right and a
            // negative value moves left.
            doubleAnimation.To = Movement;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.5);
            doubleAnimation.EasingFunction = new SineEase();
            translateTransform.BeginAnimation(TranslateTransform.XProperty, doubleAnimation);
        }

        //Invokes when the Title Animaton for the In animation has completed
        private void TitleAnimationIn_Completed(object sender, EventArgs e)
        {
            //Start the timer to wait for the Title animation out
            TitleAnimationOutTimer.Start();
        }

        //Invokes when the Title Animation for the Out animation has completed
        private void TitleAnimationOut_Completed(object sender, EventArgs e)
        {
        }

        //Invokes when the Seperator Animation for the Y Scale animation has completed
        private void SeperatorScaleYAni_Completed(object sender, EventArgs e)
        {
            //Change the window background to white so that the menu is a bit easier to see
            ApplicationWindow.Background = new SolidColorBrush(Colors.White);

            //Start the Timer to display the menu items in a counter
            MenuItemDelayTimer.Start();
        }

        //Invokes at the end of the Title Animation wait timer
        private void TitleAnimationOutTimer_Tick(object sender, EventArgs e)
        {
            //Start the title animations for Title Out and Title Clip Out
            TitleAnimationOut();
            // The title and its clip start together with the same 0.75 s duration and PowerEase,
            // so the text and its mask stay in step.
            TitleClipAnimationOut();

            //Start the seperator X animation
            SeperatorScaleXAnimation();

            //stop the wait timer
            TitleAnimationOutTimer.Stop();

            //Start the timer for the wait after the Seperator X animation
            SeperatorYDelayTimer.Start();
        }

        //Invokes at the end of the Seperator X animation wait timer
        private void SeperatorYDelayTimer_Tick(object sender, EventArgs e)
        {
            //stop the wait timer
            SeperatorYDelayTimer.Stop();

            //Start the seperator Y Scale animation
            SeperatorScaleYAnimation();
        }

        //Invokes on each tick of the Menu item delay timer. Will increase the counter and do the functions
        private void MenuItemDelayTimer_Tick(object sender, EventArgs e)
        {
            //Increase the counter by 1
            MenuItemCounter++;

            //Start the Animation detailed in the case
            switch (MenuItemCounter)
            {
                // The order runs background, title letters, main divider, then each separator
                // followed by the item below it. Each case fires once, 0.2 s after the previous
                // one.
                case 1:
                    MenuShapeAnimation(MenuBackground);
                    break;
                case 2:
                    MenuTextAnimation(MenuTitleA);
                    MenuTextAnimation(MenuTitleC);
                    MenuTextAnimation(MenuTitleO);
                    break;
                case 3:
                    MenuShapeAnimation(MenuSeperatorMain);
                    break;
                case 4:
                    MenuShapeAnimation(MenuSeperator1);
                    break;
                case 5:
                    MenuTextAnimation(Menu1);
                    break;
                case 6:
                    MenuShapeAnimation(MenuSeperator2);
                    break;
                case 7:
                    MenuTextAnimation(Menu2);
                    break;
                case 8:
                    MenuShapeAnimation(MenuSeperator3);
                    break;
                case 9:
                    MenuTextAnimation(Menu3);
                    break;
                case 10:
                    MenuShapeAnimation(MenuSeperator4);
                    break;
                case 11:
                    MenuTextAnimation(Menu4);
                    break;
                // The 12th tick only stops the timer. MenuItemCounter is never reset, so the
                // reveal cannot be replayed by starting the timer again.
                case 12:
                    MenuItemDelayTimer.Stop();
                    break;
            }
        }
        
        //These events invoke on mouseovers; will call the event for the mouseover animation
        private void Menu1_MouseEnter(object sender, MouseEventArgs e)
        {
            // Enter moves +10 and leave moves -10. The two must stay equal and opposite so the
            // item settles back where it started.
            MenuMouseoverAnimation(Menu1, 10);
        }

        /// <summary>
        /// This always starts from 0, not from the current offset. A leave during an unfinished
        /// enter animation stacks on top of whatever the enter transform has reached.
        /// </summary>
        private void Menu1_MouseLeave(object sender, MouseEventArgs e)
        {
            MenuMouseoverAnimation(Menu1, -10);
        }

        private void Menu2_MouseEnter(object sender, MouseEventArgs e)
        {
            MenuMouseoverAnimation(Menu2, 10);
        }
        private void Menu2_MouseLeave(object sender, MouseEventArgs e)
        {
            MenuMouseoverAnimation(Menu2, -10);
        }

        private void Menu3_MouseEnter(object sender, MouseEventArgs e)
        {
            MenuMouseoverAnimation(Menu3, 10);
        }

        private void Menu3_MouseLeave(object sender, MouseEventArgs e)
        {
            MenuMouseoverAnimation(Menu3, -10);
        }

        private void Menu4_MouseEnter(object sender, MouseEventArgs e)
        {
            MenuMouseoverAnimation(Menu4, 10);
        }

        private void Menu4_MouseLeave(object sender, MouseEventArgs e)
        {
            MenuMouseoverAnimation(Menu4, -10);
        }
    }
}
