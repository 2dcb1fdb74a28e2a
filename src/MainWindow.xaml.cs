using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace VeldeDex
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// accumulatedTime holds the total from earlier sessions. gameTimer adds only this
        /// session's part, and the two are summed on close.
        /// </summary>
        private MediaPlayer player;
        private Stopwatch gameTimer;
        private TimeSpan accumulatedTime;
        private bool isMuted = false;
        public MainWindow()
        {
            InitializeComponent();
            // The launcher's files and the game are found by relative paths, so they resolve
            // against the launcher's folder whatever folder it was started from.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            gameTimer = new Stopwatch();
            LoadAccumulatedTime();
            Storyboard carpmabüyütme = (Storyboard)this.FindResource("limon");
            carpmabüyütme.Begin();

            // 100 arasında rastgele sayı üret
            Random random = new Random();
            // Next(100) returns 0 to 99, so 99 of the 100 values pick the first file and only 99
            // picks the second.
            int randomNumber = random.Next(100);

            // Sayı 99'dan küçükse dosya1, değilse dosya2'yi çal
            string musicFile = randomNumber < 99 ? "launchersounds\\launchermusic.wav" : "launchersounds\\thismusicis99percentpure.wav";

            // MediaPlayer'ı kullanarak seçilen dosyayı çal
            player = new MediaPlayer();
            player.Open(new Uri(musicFile, UriKind.Relative));
            player.Volume = 1; // Ses seviyesi, 0 ile 1 arasında olmalı
            // MediaPlayer plays once and then raises MediaEnded, so the handler rewinds and
            // restarts it to loop the track.
            player.MediaEnded += Player_MediaEnded;
            player.Play();

            // Dosya yolunu belirtin
            string dosyaYolu = "launcherfiles\\tips.txt";

            // Dosyayı okuma işlemi
            try
            {
                Random rand = new Random();


                string[] lines = File.ReadAllLines("launcherfiles\\tipstr.txt");
                int randomLineNumber = rand.Next(0, lines.Length); // 0 ile satır sayısı arasında rastgele bir sayı seç
                string randomLine = lines[randomLineNumber]; // Seçilen satırı al

                // Here the label still holds "EN" from the XAML, so the first tip shown is always
                // English.
                if (languagestext.Content.ToString() == "EN")
                {

                    dosyaYolu = "launcherfiles\\tips.txt";

                }
                else
                {
                    dosyaYolu = "launcherfiles\\tipstr.txt";
                }

                string[] lines2 = File.ReadAllLines(dosyaYolu);
                // On an empty tip file Next(0, 0) returns 0 and the indexing below throws. The
                // catch then reports it in a message box.
                int randomLine2Number = rand.Next(0, lines2.Length); // 0 ile satır sayısı arasında rastgele bir sayı seç

                changetext.Text = lines2[randomLine2Number];
            }
            catch (Exception ex)
            {
                MessageBox.Show("Dosya okunurken bir hata oluştu: " + ex.Message);
            }
        }

        private void Player_MediaEnded(object sender, EventArgs e)
        {
            // Aynı müziği tekrar çalıştır
            player.Position = TimeSpan.Zero; // Müziği başa sar
            player.Play();
        }

        // Play (Oyun) butonu için event'ler
        private void playbutton_MouseEnter(object sender, MouseEventArgs e)
        {
            playimage.Effect = new System.Windows.Media.Effects.DropShadowEffect()
            {
                Color = Colors.LightGray, // Gölge rengi
                ShadowDepth = 0,          // Gölge derinliği (0 daha homojen bir dış gölge sağlar)
                Opacity = 1            // Gölge opaklığı
            };
        }

        private void playbutton_MouseLeave(object sender, MouseEventArgs e)
        {
            playimage.Effect = null;

        }
        /// <summary>
        /// This only mutes. It sets isMuted so the sound button's next click turns the music back
        /// on rather than muting again.
        /// </summary>
        private void MuteMusic()
        {
            if (isMuted == false)
            {

                player.Volume = 0; // Ses seviyesini sıfırla
                settingslogo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("kapali.png", UriKind.Relative));
                isMuted = true;
            }

        }
        private void playbutton_Click(object sender, RoutedEventArgs e)
        {

            // Belirtilen dosyanın tam yolu
            string filePath = "briralor\\AoC2.exe";
            // Yeni işlemi başlat
            ProcessStartInfo startInfo = new ProcessStartInfo(filePath);
            // If the start fails, the error is shown and the timer and the mute below do not run.
            try
            {
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Oyun başlatılırken bir hata oluştu: " + ex.Message);
                return;
            }

            // Stopwatch.Start does nothing on a running watch, so repeated clicks keep one span.
            // The span runs from the first Play click until the launcher closes, whatever the game
            // process does.
            gameTimer.Start();
            MuteMusic();
        }
        // Load accumulated time from file
        private void LoadAccumulatedTime()
        {
            string filePath = "launcherfiles/game_time.txt";
            if (File.Exists(filePath))
            {
                string timeString = File.ReadAllText(filePath);
                string[] parts = timeString.Split(':');
                if (parts.Length == 3 &&
                    int.TryParse(parts[0], out int hours) &&
                    int.TryParse(parts[1], out int minutes) &&
                    int.TryParse(parts[2], out int seconds))
                {
                    // The TimeSpan constructor accepts hours above 23, so "27:05:09" loads back as
                    // 1 day 3 h 5 min 9 s. A file that does not split into three integers leaves
                    // accumulatedTime at zero and timetext unchanged.
                    accumulatedTime = new TimeSpan(hours, minutes, seconds);
                    // Update the TextBlock to display loaded time
                    timetext.Text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
                }
            }
            else
            {
                accumulatedTime = TimeSpan.Zero;
            }
        }

        // Save accumulated time to file
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            gameTimer.Stop();
            // The watch must stop before Elapsed is added, so the saved total matches what is
            // read. If Play was never clicked, Elapsed is zero and the file is rewritten with the
            // loaded total.
            accumulatedTime += gameTimer.Elapsed;
            SaveAccumulatedTime();
        }

        private void SaveAccumulatedTime()
        {
            // Hours come from TotalHours so whole days fold into the hour field. For example 1 day
            // 3 h 5 min 9.8 s is written as "27:05:09", and the fraction of a second is dropped.
            string timeString = string.Format("{0:00}:{1:00}:{2:00}", (int)accumulatedTime.TotalHours, accumulatedTime.Minutes, accumulatedTime.Seconds);
            string filePath = "launcherfiles/game_time.txt";
            File.WriteAllText(filePath, timeString);
        }

        private void nevergonnagiveyouup_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.youtube.com/watch?v=dQw4w9WgXcQ");
            MessageBox.Show(":)");
        }

        private void buttonyoutube_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.youtube.com/@ExampleChannel/featured");
        }

        private void buttonyoutube_MouseEnter(object sender, MouseEventArgs e)
        {
            youtubeimage.Effect = new System.Windows.Media.Effects.DropShadowEffect()
            {
                Color = Colors.LightGray, // Gölge rengi
                ShadowDepth = 0,          // Gölge derinliği (0 daha homojen bir dış gölge sağlar)
                Opacity = 1            // Gölge opaklığı
            };

        }

        private void buttonyoutube_MouseLeave(object sender, MouseEventArgs e)
        {
            youtubeimage.Effect = null;

        }

        private void discordbutton_MouseEnter(object sender, MouseEventArgs e)
        {
            discordimage.Effect = new System.Windows.Media.Effects.DropShadowEffect()
            {
                Color = Colors.LightGray, // Gölge rengi
                ShadowDepth = 0,          // Gölge derinliği (0 daha homojen bir dış gölge sağlar)
                Opacity = 1            // Gölge opaklığı
            };
        }

        private void discordbutton_MouseLeave(object sender, MouseEventArgs e)
        {
            discordimage.Effect = null;

        }

        private void discordbutton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the Discord invite that matches the language currently shown on the label.
            if (languagestext.Content.ToString() == "EN")
            {

                Process.Start("https://discord.gg/example-english");

            }
            else
            {
                Process.Start("https://discord.gg/example-turkish");
            }

        }

        private void exitbutton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void exitbutton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            exitimage.Effect = null;
        }

        private void exitbutton_MouseEnter(object sender, MouseEventArgs e)
        {
            exitimage.Effect = new System.Windows.Media.Effects.DropShadowEffect()
            {
                Color = Colors.LightGray, // Gölge rengi
                ShadowDepth = 0,          // Gölge derinliği (0 daha homojen bir dış gölge sağlar)
                Opacity = 1            // Gölge opaklığı
            };
        }

        private void exitbutton_MouseLeave(object sender, MouseEventArgs e)
        {
            exitimage.Effect = null;

        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are filtered out.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        /// <summary>
        /// Toggles the volume between 0 and 1, swaps the icon to match, and flips isMuted last so
        /// both branches test the old state.
        /// </summary>
        private void settingsbutton(object sender, RoutedEventArgs e)
        {
            // Müzik açık veya kapalıysa, durumu kontrol et
            if (isMuted)
            {
                // Eğer müzik kapalıysa, müziği aç
                player.Volume = 1; // Ses seviyesini eski haline getir
                settingslogo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("acik.png", UriKind.Relative));
            }
            else
            {

                // Eğer müzik açıksa, müziği kapat
                player.Volume = 0; // Ses seviyesini sıfırla
                settingslogo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("kapali.png", UriKind.Relative));
            }

            // Müzik durumu değiştir
            isMuted = !isMuted;
        }

        private void settingsbutton_MouseEnter(object sender, MouseEventArgs e)
        {
            settingsimage.Effect = new System.Windows.Media.Effects.DropShadowEffect()
            {
                Color = Colors.LightGray, // Gölge rengi
                ShadowDepth = 0,          // Gölge derinliği (0 daha homojen bir dış gölge sağlar)
                Opacity = 1            // Gölge opaklığı
            };
        }

        private void settingsbutton_MouseLeave(object sender, MouseEventArgs e)
        {
            settingsimage.Effect = null;

        }

        private void languagesbutton_MouseEnter(object sender, MouseEventArgs e)
        {
            languagesimage.Effect = new System.Windows.Media.Effects.DropShadowEffect()
            {
                Color = Colors.LightGray, // Gölge rengi
                ShadowDepth = 0,          // Gölge derinliği (0 daha homojen bir dış gölge sağlar)
                Opacity = 1            // Gölge opaklığı
            };
        }

        private void languagesbutton_MouseLeave(object sender, MouseEventArgs e)
        {
            languagesimage.Effect = null;

        }

        private void languagesbutton_Click(object sender, RoutedEventArgs e)
        {

            // The label's text is the only language state. The tip lookup below reads it after the
            // switch, so it loads the new language.
            if (languagestext.Content.ToString() == "EN")
            {

                languagestext.Content = "TR";
                playtext.Content = "Briralor Oyna";
                discordtext.Content = "Türkçe Discord";

            }
            else
            {
                languagestext.Content = "EN";
                playtext.Content = "Play Briralor";
                discordtext.Content = "English Discord";
            }

            try
            {
                Random rand = new Random();


                string[] lines = File.ReadAllLines("launcherfiles\\tipstr.txt");
                int randomLineNumber = rand.Next(0, lines.Length); // 0 ile satır sayısı arasında rastgele bir sayı seç
                string randomLine = lines[randomLineNumber]; // Seçilen satırı al

                string[] lines2;
                if (languagestext.Content.ToString() == "EN")
                {

                    string dosyaYolu = "launcherfiles\\tips.txt";
                    lines2 = File.ReadAllLines(dosyaYolu);

                }
                else
                {
                    string dosyaYolu = "launcherfiles\\tipstr.txt";
                    lines2 = File.ReadAllLines(dosyaYolu);
                }


                int randomLine2Number = rand.Next(0, lines2.Length); // 0 ile satır sayısı arasında rastgele bir sayı seç

                changetext.Text = lines2[randomLine2Number];
            }
            catch (Exception ex)
            {
                MessageBox.Show("Dosya okunurken bir hata oluştu: " + ex.Message);
            }


        }
    }
}
