/*
 * Loads four font files embedded in the assembly into one process-wide PrivateFontCollection and
 * rewrites the fonts of a form's whole control tree to the family named by currentFontName, sized
 * for the primary screen. The family is looked up first among the embedded families,
 * case-insensitively, and then among the installed system fonts. Each new size is the control's
 * current size times a resolution factor, rounded to half points and clamped to 8–24.
 * ApplyFontToForm starts a recursive walk through ApplyFontToControls, which hands grids, tab
 * controls and the two card types to their own helpers and shrinks simple text controls until
 * their text fits. The two static fields are the shared state: a null collection means "not
 * loaded", and it is loaded on first use or reloaded after Cleanup.
 */
using POS.Controls;
using POS.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace POS.Helpers
{
    /// <summary>
    /// Stateless apart from its two public static fields, so every form in the process shares one
    /// font collection and one current font name.
    /// </summary>
    public static class FontManager
    {
        /// <summary>
        /// Win32 call that registers font bytes held in memory with GDI for this process; the last
        /// argument receives how many fonts were installed.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);

        /// <summary>
        /// Null means the embedded fonts are not loaded; InitializeEmbeddedFonts,
        /// GetAvailableFonts, GetFontFamily and the apply methods all test it, and Cleanup sets it
        /// back to null.
        /// </summary>
        public static PrivateFontCollection privateFontCollection = null;
        /// <summary>
        /// Family name used by ApplyFontToForm and by the tab-switch handler; it must match a
        /// family name stored inside a font file (not a resource name) or an installed font.
        /// </summary>
        public static string currentFontName = "Segoe UI"; // Varsayılan font adı
        
        // Ekran çözünürlüğüne göre ölçeklendirme faktörü hesapla
        private static float GetScalingFactor()
        {
            // Measures only the primary screen, whichever screen the form is actually on, and
            // reads it again on every call, so each scaled font repeats this work.
            try
            {
                // Ekranın çözünürlüğünü al
                Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
                
                // Temel çözünürlük (baz alınacak çözünürlük)
                float baseWidth = 1366f;
                // At exactly 1366×768 both ratios are 1 and fonts keep their sizes.
                float baseHeight = 768f;
                
                // Ölçeklendirme faktörünü hesapla
                float widthScale = screenBounds.Width / baseWidth;
                // Example: 1920×1080 gives 1.4056 and 1.40625, averaging about 1.406, which the
                // clamp below cuts to 1.3; 1024×768 gives 0.75 and 1.0, averaging 0.875, which
                // stays as it is.
                float heightScale = screenBounds.Height / baseHeight;
                
                // Ortalama ölçeklendirme faktörü
                float averageScale = (widthScale + heightScale) / 2f;
                
                // Sınırları uygula (çok küçük veya büyük değerleri önle)
                return Math.Max(0.8f, Math.Min(1.3f, averageScale));
            }
            catch (Exception ex)
            {
                // Any failure here leaves fonts at their current size, because a factor of 1.0
                // only rounds and clamps them.
                Console.WriteLine("Ölçeklendirme faktörü hesaplanırken hata: " + ex.Message);
                return 1.0f; // Hata durumunda varsayılan değer
            }
        }
        
        // Font boyutunu ölçekle
        private static Font ScaleFont(Font originalFont)
        {
            // The factor applies to whatever size the font has now, so scaling an already scaled
            // font multiplies again: at 1.3, 9pt becomes 11.5pt and a second pass makes it 15pt.
            float scalingFactor = GetScalingFactor();
            // Font boyutunu hassassiyetle ayarla (0.5 adımlarla)
            float scaledSize = originalFont.Size * scalingFactor;
            // 0.5 adımlarıyla yuvarla
            scaledSize = (float)Math.Round(scaledSize * 2.0f) / 2.0f;
            // Minimum ve maksimum boyut sınırlaması
            scaledSize = Math.Max(8.0f, Math.Min(24.0f, scaledSize));
            
            // Family and style are kept; only the size changes. Example: 9pt × 1.3 = 11.7, doubled
            // 23.4, rounded 23, halved 11.5. Math.Round rounds midpoints to even, so 10.25 (20.5
            // doubled) becomes 10.0, and a 6pt font at factor 1.0 is raised to 8pt.
            return new Font(originalFont.FontFamily, scaledSize, originalFont.Style);
        }

        // Embedded fonts'u OTOMATIK yükle - assembly'den
        public static void InitializeEmbeddedFonts()
        {
            // A second call does nothing while the collection exists, even if some resources
            // failed to load the first time.
            if (privateFontCollection != null) return;

            try
            {
                // Must exist before the loads below, because LoadFontFromResource adds each font
                // straight into this field.
                privateFontCollection = new PrivateFontCollection();

                // Embedded resource adlarına göre fontları yükle
                LoadFontFromResource("dalreRex.Fonts.SegoeUI.ttf");
                // Each name must match the manifest resource name exactly. A missing one is only
                // logged and skipped, so the collection may end up with fewer than four families.
                LoadFontFromResource("dalreRex.Fonts.InterDisplay-Regular.ttf");
                // Resource loads are independent: one failing does not stop the next, since
                // LoadFontFromResource catches its own exceptions.
                LoadFontFromResource("dalreRex.Fonts.JetBrainsMonoNL-Regular.ttf");
                // The family names these files expose are what currentFontName and GetFontFamily
                // compare against, not these resource names.
                LoadFontFromResource("dalreRex.Fonts.Roboto-Regular.ttf");
            }
            catch (Exception ex)
            {
                // Load errors are caught inside LoadFontFromResource, so this dialog appears only
                // for failures outside it, such as constructing the collection.
                MessageBox.Show("Font yüklenirken hata oluştu: " + ex.Message, "Font Hatası", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // FontFamily bulma yardımcı metodu
        public static FontFamily GetFontFamily(string fontName)
        {
            // Öncelikle embedded fontları kontrol et
            if (privateFontCollection != null)
            {
                // Embedded families win over an installed font of the same name, and the match
                // ignores case.
                foreach (FontFamily ff in privateFontCollection.Families)
                {
                    if (ff.Name.Equals(fontName, StringComparison.OrdinalIgnoreCase))
                    {
                        // Returns the collection's own FontFamily instance, which stays valid only
                        // while the collection is not disposed by Cleanup.
                        return ff;
                    }
                }
            }

            // Bulunamazsa sistem fontlarından dene
            try
            {
                // The FontFamily constructor throws when no installed font has this name, which
                // sends control to the fallback below.
                return new FontFamily(fontName);
            }
            catch
            {
                // Last resort: the generic sans-serif family, so this method returns a usable
                // family rather than throwing.
                return new FontFamily(GenericFontFamilies.SansSerif);
            }
        }

        // Embedded font kaynağını yükle
        private static void LoadFontFromResource(string resourceName)
        {
            try
            {
                // Returns null, rather than throwing, when the assembly has no resource of this
                // name, hence the check below.
                Stream fontStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                if (fontStream == null)
                {
                    // A missing resource is logged and skipped, so the collection simply has one
                    // family fewer.
                    Console.WriteLine("Font kaynağı bulunamadı: " + resourceName);
                    return;
                }

                // The whole font file is buffered in one array sized from the stream length.
                byte[] fontData = new byte[fontStream.Length];
                // One Read call fills the buffer.
                fontStream.Read(fontData, 0, (int)fontStream.Length);
                // The stream can be closed at once; only the copied bytes are used from here on.
                fontStream.Close();

                // Unmanaged memory, because both GDI and AddMemoryFont take a raw pointer to the
                // font data.
                IntPtr dynamicFontPtr = Marshal.AllocCoTaskMem(fontData.Length);
                Marshal.Copy(fontData, 0, dynamicFontPtr, fontData.Length);
                uint dummy = 0;
                // Registers the same bytes with GDI alongside the GDI+ collection below; the font
                // count written to dummy is not read.
                AddFontMemResourceEx(dynamicFontPtr, (uint)fontData.Length, IntPtr.Zero, ref dummy);

                // Adds the font to the GDI+ collection; its family appears in Families afterwards.
                privateFontCollection.AddMemoryFont(dynamicFontPtr, fontData.Length);
                // The memory stays allocated: families from the collection read it whenever a
                // Font is built, for as long as the process runs.
            }
            catch (Exception ex)
            {
                // Any failure affects only this one resource; the caller carries on with the next
                // name.
                Console.WriteLine("Font kaynağı yüklenirken hata: " + ex.Message);
            }
        }

        // Mevcut fontları listele
        public static List<string> GetAvailableFonts()
        {
            // Lists embedded families only, never installed system fonts; the list is empty before
            // InitializeEmbeddedFonts or after Cleanup.
            List<string> fonts = new List<string>();

            // Embedded fontlardan ekle
            if (privateFontCollection != null)
            {
                foreach (FontFamily ff in privateFontCollection.Families)
                {
                    // Adds the name as stored in the font file, in the collection's order.
                    fonts.Add(ff.Name);
                }
            }

            // A new list is built per call, so callers may change it freely.
            return fonts;
        }

        // Formun tüm kontrollerine fontu uygula
        public static void ApplyFontToForm(Form form)
        {
            // Font koleksiyonu yoksa başlat
            if (privateFontCollection == null)
                InitializeEmbeddedFonts();

            // One try covers the whole form: if any step fails, the form keeps its old font and no
            // control below is visited.
            try
            {
                // Embedded fontları kontrol et
                FontFamily fontFamily = null;
                // Same case-insensitive embedded-first lookup as GetFontFamily, repeated inline
                // here.
                if (privateFontCollection != null)
                {
                    foreach (FontFamily ff in privateFontCollection.Families)
                    {
                        if (ff.Name.Equals(currentFontName, StringComparison.OrdinalIgnoreCase))
                        {
                            fontFamily = ff;
                            // Stops at the first match; later families with the same name are
                            // ignored.
                            break;
                        }
                    }
                }

                // Embedded font bulunamadıysa sistem fontunu dene
                if (fontFamily == null)
                {
                    // Unlike GetFontFamily there is no generic fallback: an unknown name throws,
                    // the catch logs it and nothing on the form changes.
                    fontFamily = new FontFamily(currentFontName);
                }

                // Size and style come from the form's current font, so calling this twice on one
                // form scales its font twice.
                float fontSize = form.Font.Size;
                // Only the family is replaced; bold or italic set at design time carry over.
                FontStyle fontStyle = form.Font.Style;

                // Form üzerindeki ölçeklendirmeyi uygula
                form.Font = ScaleFont(new Font(fontFamily, fontSize, fontStyle));

                // Form üzerindeki tüm kontrollere uygula
                ApplyFontToControls(form.Controls, fontFamily);
            }
            catch (Exception ex)
            {
                // Logged to the console only; the user sees no error.
                Console.WriteLine("Form fontları uygulanırken hata: " + ex.Message);
            }
        }

        // Kontrollere font uygulama
        public static void ApplyFontToControls(Control.ControlCollection controls, FontFamily fontFamily)
        {
            // Visits each control in this collection in order and recurses into its children
            // below.
            foreach (Control control in controls)
            {
                try
                {
                    // This is a return, not a continue: every sibling after a control with this
                    // name in the same collection is left unprocessed too.
                    if (control.Name == "axCIDv51")
                        return;
                    // DataGridView'lara özel font işleme
                    if (control is DataGridView)
                    {
                        // The checks run in this order and the first matching type wins, so a
                        // control matching several types gets only the first specialised
                        // treatment.
                        ApplyFontToDataGridView((DataGridView)control, fontFamily);
                    }
                    // TabControl'lara özel font işleme
                    else if (control is TabControlExtender)
                    {
                        // The tab helper also walks every page, which is why the recursion at the
                        // end of this loop skips this type.
                        ApplyFontToTabControl((TabControlExtender)control, fontFamily);
                    }
                    // ProductCard'lara özel font işleme
                    else if (control is ProductCard)
                    {
                        // These specialised paths receive fontFamily exactly as passed, without
                        // the null resolution done in the generic branch below; a null family
                        // makes the Font constructor throw, and the catch logs it.
                        ApplyFontToProductCard((ProductCard)control, fontFamily);
                    }
                    // FinancialCard'lara özel font işleme
                    else if (control is FinancialCard)
                    {
                        // Handled like ProductCard, but with the card's TitleFont and ValueFont
                        // properties.
                        ApplyFontToFinancialCard((FinancialCard)control, fontFamily);
                    }
                    else if (control.Font != null)
                    {
                        // A null family is allowed here and is resolved the same way as in
                        // ApplyFontToForm, but with a sans-serif fallback.
                        FontFamily ff = fontFamily;
                        if (ff == null)
                        {
                            // Embedded fontları kontrol et
                            if (privateFontCollection != null)
                            {
                                // Resolution is repeated for each control when the family is null,
                                // because nothing stores the result between controls.
                                foreach (FontFamily font in privateFontCollection.Families)
                                {
                                    if (font.Name.Equals(currentFontName, StringComparison.OrdinalIgnoreCase))
                                    {
                                        ff = font;
                                        break;
                                    }
                                }
                            }

                            // Hala bulunamadıysa sistem fontlarında ara
                            if (ff == null)
                            {
                                try
                                {
                                    // Throws when no installed font has this name; the catch
                                    // switches to generic sans-serif.
                                    ff = new FontFamily(currentFontName);
                                }
                                catch
                                {
                                    // Font bulunamadıysa varsayılan fontu kullan
                                    ff = new FontFamily(GenericFontFamilies.SansSerif);
                                }
                            }
                        }

                        // Keeps the control's own size and style and swaps in the new family.
                        Font newFont = new Font(ff, control.Font.Size, control.Font.Style);
                        // Scaled from the control's current size, so a control already scaled by
                        // an earlier pass grows or shrinks again.
                        control.Font = ScaleFont(newFont);

                        // Metnin sığması için otomatik font boyutu ayarlaması
                        if (control is Label || control is Button || control is CheckBox || control is RadioButton || control is GroupBox)
                        {
                            // Runs after scaling, so a label that no longer fits is shrunk again,
                            // possibly below ScaleFont's 8pt minimum.
                            AutoAdjustTextForControl(control);
                        }
                    }

                    // Alt kontrollere de uygula
                    if (control.Controls.Count > 0 && !(control is TabControlExtender))
                    {
                        // Special-case controls also reach here. The children of cards and grids
                        // are visited through this recursion. A TabControlExtender's pages are
                        // processed only in ApplyFontToTabControl.
                        ApplyFontToControls(control.Controls, fontFamily);
                    }
                }
                catch (Exception ex)
                {
                    // The catch is per control, so one failing control does not stop its siblings.
                    Console.WriteLine(control.Name + " kontrolüne font uygulanırken hata: " + ex.Message);
                }
            }
        }

        // Metni otomatik sığdır - tek bir kontrol için
        public static void SetLabelText(Control control, string text = null)
        {
            // Null is ignored rather than raising an exception.
            if (control == null) return;

            try
            {
                // A null text keeps the current text and only re-fits it, which is useful after a
                // resize.
                if (text != null)
                {
                    // Changes the text before fitting so the measurement below uses the new
                    // string.
                    control.Text = text;
                }

                // Fitting only ever shrinks: when the new text is shorter, the font stays at
                // whatever smaller size an earlier fit left.
                AutoAdjustTextForControl(control);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Metin ayarlanırken hata: " + ex.Message);
            }
        }

        // Otomatik metin ayarlama - kontrol boyutuna göre font küçült
        private static void AutoAdjustTextForControl(Control control)
        {
            // Empty text has nothing to fit, so the font is left unchanged.
            if (string.IsNullOrEmpty(control.Text) || control.Font == null) return;

            try
            {
                // Disposed by the using block; measuring needs a drawing surface tied to the
                // control.
                using (Graphics g = control.CreateGraphics())
                {
                    // Measured with the font the control has now, which has already been scaled
                    // when called from ApplyFontToControls.
                    SizeF textSize = g.MeasureString(control.Text, control.Font);

                    // Eğer text kontrol boyutundan büyükse fontu küçült
                    if (textSize.Width > control.Width - 8 || textSize.Height > control.Height - 4)
                    {
                        // Only family and style are kept; the size is decreased below.
                        float baseFontSize = control.Font.Size;
                        FontFamily fontFamily = control.Font.FontFamily;
                        FontStyle fontStyle = control.Font.Style;
                        
                        // Metin sığana kadar 0.5 adımlarla küçült
                        while ((textSize.Width > control.Width - 8 || textSize.Height > control.Height - 4) && baseFontSize > 6f)
                        {
                            // Each trial font is disposed straight after measuring; only the final
                            // size is applied.
                            baseFontSize -= 0.5f; // 0.5 adımlarla küçült
                            using (Font newFont = new Font(fontFamily, baseFontSize, fontStyle))
                            {
                                textSize = g.MeasureString(control.Text, newFont);
                            }
                        }
                        
                        // Assigned even when the text still overflows at the floor size.
                        control.Font = new Font(fontFamily, baseFontSize, fontStyle);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Font otomatik ayarlama hatası: " + ex.Message);
            }
        }

        // DataGridView için özel font uygulama metodu
        private static void ApplyFontToDataGridView(DataGridView grid, FontFamily fontFamily)
        {
            // A null grid is skipped quietly.
            if (grid == null) return;

            try
            {
                // Mevcut font boyutunu ve stilini al
                float size = grid.Font.Size;
                FontStyle style = grid.Font.Style;

                // DataGridView'ın Font özelliğini atıyorum ama grid header'ları
                // ve diğer stil özellikleri muhafaza edilmiş olacak
                grid.Font = ScaleFont(new Font(fontFamily, size, style));

                // Varsayılan hücre stilini güncelle
                if (grid.DefaultCellStyle != null && grid.DefaultCellStyle.Font != null)
                {
                    // A style with its own font is scaled from its own size, not from the grid's
                    // size.
                    float cellSize = grid.DefaultCellStyle.Font.Size;
                    FontStyle cellStyle = grid.DefaultCellStyle.Font.Style;
                    // The font assigned here is the one the CellFormatting handler later copies
                    // onto each formatted cell.
                    grid.DefaultCellStyle.Font = ScaleFont(new Font(fontFamily, cellSize, cellStyle));
                }
                else if (grid.DefaultCellStyle != null)
                {
                    // Eğer daha önce özel font atanmadıysa, grid'in varsayılan fontunu kullan
                    grid.DefaultCellStyle.Font = ScaleFont(new Font(fontFamily, size, style));
                }

                // Sütun başlıklarının font stilini güncelle
                if (grid.ColumnHeadersDefaultCellStyle != null)
                {
                    // Uses the header's own size when set, or the grid's pre-scaling size
                    // otherwise.
                    float headerSize = grid.ColumnHeadersDefaultCellStyle.Font != null
                        ? grid.ColumnHeadersDefaultCellStyle.Font.Size
                        : size;
                    FontStyle headerStyle = grid.ColumnHeadersDefaultCellStyle.Font != null
                        ? grid.ColumnHeadersDefaultCellStyle.Font.Style
                        : style;
                    grid.ColumnHeadersDefaultCellStyle.Font = ScaleFont(new Font(fontFamily, headerSize, headerStyle));
                }

                // Satır başlıkları
                if (grid.RowHeadersDefaultCellStyle != null)
                {
                    // Row headers follow the same rule as column headers: their own size if set,
                    // or the grid's.
                    float rowHSize = grid.RowHeadersDefaultCellStyle.Font != null
                        ? grid.RowHeadersDefaultCellStyle.Font.Size
                        : size;
                    FontStyle rowHStyle = grid.RowHeadersDefaultCellStyle.Font != null
                        ? grid.RowHeadersDefaultCellStyle.Font.Style
                        : style;
                    grid.RowHeadersDefaultCellStyle.Font = ScaleFont(new Font(fontFamily, rowHSize, rowHStyle));
                }

                // Tüm sütunların fontunu manuel olarak güncelle
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    // Only columns with an explicit font are touched; the rest inherit from the
                    // grid styles.
                    if (column.DefaultCellStyle != null && column.DefaultCellStyle.Font != null)
                    {
                        float colSize = column.DefaultCellStyle.Font.Size;
                        FontStyle colStyle = column.DefaultCellStyle.Font.Style;
                        // Scaled from the column's own size and style, keeping per-column
                        // differences.
                        column.DefaultCellStyle.Font = ScaleFont(new Font(fontFamily, colSize, colStyle));
                    }
                }

                // Alternatif satır stilini güncelle
                if (grid.AlternatingRowsDefaultCellStyle != null)
                {
                    // Alternating rows fall back to the grid's size when they have no font of
                    // their own.
                    float altSize = grid.AlternatingRowsDefaultCellStyle.Font != null
                        ? grid.AlternatingRowsDefaultCellStyle.Font.Size
                        : size;
                    FontStyle altStyle = grid.AlternatingRowsDefaultCellStyle.Font != null
                        ? grid.AlternatingRowsDefaultCellStyle.Font.Style
                        : style;
                    grid.AlternatingRowsDefaultCellStyle.Font = ScaleFont(new Font(fontFamily, altSize, altStyle));
                }

                // Grid hücre format olayını manuel olarak yönet
                grid.CellFormatting -= DataGridView_CellFormatting;
                // From now on the handler runs every time a cell is formatted, for the life of the
                // grid.
                grid.CellFormatting += DataGridView_CellFormatting;
            }
            catch (Exception ex)
            {
                Console.WriteLine("DataGridView font hatası: " + ex.Message);
            }
        }

        // Bu event, grid'deki her hücre formatlanırken font uygular
        private static void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Uses the grid from sender, so one static handler serves every grid it is attached
            // to.
            DataGridView grid = sender as DataGridView;
            if (grid != null && e.CellStyle != null)
            {
                // DefaultCellStyle'daki font değerini kontrol et
                if (grid.DefaultCellStyle != null && grid.DefaultCellStyle.Font != null)
                {
                    // Overrides the formatted cell's font with the grid's default cell font, which
                    // takes precedence over the column and alternating-row fonts set earlier for
                    // any cell this event formats.
                    e.CellStyle.Font = grid.DefaultCellStyle.Font;
                }
            }
        }

        // ProductCard için özel font uygulama metodu
        private static void ApplyFontToProductCard(ProductCard productCard, FontFamily fontFamily)
        {
            // A null card is skipped quietly.
            if (productCard == null) return;

            try
            {
                // Mevcut font boyutlarını al
                float mainSize = productCard.Font.Size;
                // All sizes and styles are read before anything is assigned, so each new font is
                // built from the values the card had on entry.
                float titleSize = productCard._titleFont.Size;
                float priceSize = productCard._priceFont.Size;
                // These fields are read directly, so a null among them throws and the catch logs
                // it.
                float unitSize = productCard._unitFont.Size;

                // Font stillerini al
                FontStyle titleStyle = productCard._titleFont.Style;
                FontStyle priceStyle = productCard._priceFont.Style;
                FontStyle unitStyle = productCard._unitFont.Style;
                // The main style is read after the title, price and unit styles but still before
                // any assignment.
                FontStyle mainStyle = productCard.Font.Style;

                // Temel control fontunu güncelle
                productCard.Font = ScaleFont(new Font(fontFamily, mainSize, mainStyle));

                // ProductCard'a özel font alanlarını güncelle
                productCard._titleFont = ScaleFont(new Font(fontFamily, titleSize, titleStyle));
                // Each card font is scaled from its own size, keeping the differences between
                // title, price and unit.
                productCard._priceFont = ScaleFont(new Font(fontFamily, priceSize, priceStyle));
                // New Font objects replace the old ones.
                productCard._unitFont = ScaleFont(new Font(fontFamily, unitSize, unitStyle));
            }
            catch (Exception ex)
            {
                // One card's failure is only logged; the caller goes on to the next control.
                Console.WriteLine("ProductCard font hatası: " + ex.Message);
            }
        }

        // FinancialCard için özel font uygulama metodu
        private static void ApplyFontToFinancialCard(FinancialCard financialCard, FontFamily fontFamily)
        {
            // A null card is skipped quietly.
            if (financialCard == null) return;

            try
            {
                // Mevcut font boyutlarını al
                float mainSize = financialCard.Font.Size;
                // Read through properties, unlike ProductCard, whose font fields are accessed
                // directly.
                float titleSize = financialCard.TitleFont.Size;
                // All values are captured before the assignments below.
                float valueSize = financialCard.ValueFont.Size;

                // Font stillerini al
                FontStyle titleStyle = financialCard.TitleFont.Style;
                // The value style is kept, so a bold value stays bold.
                FontStyle valueStyle = financialCard.ValueFont.Style;
                // The main style is read last but still before any assignment.
                FontStyle mainStyle = financialCard.Font.Style;

                // Temel control fontunu güncelle
                financialCard.Font = ScaleFont(new Font(fontFamily, mainSize, mainStyle));

                // FinancialCard'a özel font alanlarını güncelle
                financialCard.TitleFont = ScaleFont(new Font(fontFamily, titleSize, titleStyle));
                // Scaled from its own size, so title and value keep their relative sizes.
                financialCard.ValueFont = ScaleFont(new Font(fontFamily, valueSize, valueStyle));
            }
            catch (Exception ex)
            {
                // Only logged; the tab or form walk goes on.
                Console.WriteLine("FinancialCard font hatası: " + ex.Message);
            }
        }

        // TabControl için özel font uygulama metodu
        private static void ApplyFontToTabControl(TabControlExtender tabControl, FontFamily fontFamily)
        {
            // A null tab control is skipped quietly.
            if (tabControl == null) return;

            // A failure in any page's walk leaves later pages and the selection handler unset.
            try
            {
                // Temel font özelliklerini al
                float size = tabControl.Font.Size;
                // The style is captured before the font is replaced below.
                FontStyle style = tabControl.Font.Style;

                // Temel font güncelle (ölçeklendirme uygulanacak)
                tabControl.Font = ScaleFont(new Font(fontFamily, size, style));

                // HeaderFont'u özel olarak güncelle
                tabControl.HeaderFont = ScaleFont(new Font(fontFamily, size, style));

                // Tüm sekmelerin fontlarını güncelle
                foreach (TabPage tabPage in tabControl.TabPages)
                {
                    // Sekme başlık fontu
                    if (tabPage.Font != null)
                    {
                        // Each page is scaled from its own current font size.
                        float tabSize = tabPage.Font.Size;
                        FontStyle tabStyle = tabPage.Font.Style;
                        // A new Font is assigned to the page.
                        tabPage.Font = ScaleFont(new Font(fontFamily, tabSize, tabStyle));
                    }

                    // Sekme içindeki tüm kontrollere font uygula
                    ApplyFontToControls(tabPage.Controls, fontFamily);
                }

                // Seçili sekme değiştiğinde DataGridView kontrollerine tekrar font uygula
                tabControl.SelectedIndexChanged -= TabControl_SelectedIndexChanged;
                // The handler runs on every later change of the selected tab.
                tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                Console.WriteLine("TabControl font hatası: " + ex.Message);
            }
        }

        // Sekme değiştiğinde DataGridView fontlarını yeniden uygula
        private static void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works for any TabControl sender; non-tab senders and the no-selection case are
            // ignored.
            TabControl tabControl = sender as TabControl;
            if (tabControl != null && tabControl.SelectedTab != null)
            {
                // Only the direct children of the selected page are checked; grids nested inside
                // panels on that page are not.
                foreach (Control control in tabControl.SelectedTab.Controls)
                {
                    // Every other child control is left alone on a tab switch.
                    if (control is DataGridView)
                    {
                        // Reads currentFontName on every switch, so a name set with SetCurrentFont
                        // takes effect here without reapplying the form.
                        FontFamily fontFamily = null;
                        if (privateFontCollection != null)
                        {
                            foreach (FontFamily ff in privateFontCollection.Families)
                            {
                                if (ff.Name.Equals(currentFontName, StringComparison.OrdinalIgnoreCase))
                                {
                                    // The first embedded family with a matching name wins.
                                    fontFamily = ff;
                                    break;
                                }
                            }
                        }

                        if (fontFamily == null)
                        {
                            // No fallback here: an unknown name throws from the constructor, and
                            // this handler has no catch.
                            fontFamily = new FontFamily(currentFontName);
                        }

                        // Grids already using the current family were scaled earlier and are left
                        // as they are, so a tab switch does not rescale them.
                        if (((DataGridView)control).Font.FontFamily.Name != fontFamily.Name)
                            ApplyFontToDataGridView((DataGridView)control, fontFamily);
                    }
                }
            }
        }

        // Font adını ayarla
        public static void SetCurrentFont(string fontName)
        {
            // Only stores the name; controls change at the next ApplyFontToForm, or for grids at
            // the next tab switch. Reapplying scales each font again from its current size.
            currentFontName = fontName;
        }

        // Bellek sızıntılarını önlemek için
        public static void Cleanup()
        {
            // Does nothing if fonts were never loaded or were already cleaned up.
            if (privateFontCollection != null)
            {
                // Families taken from the collection earlier are no longer valid for building new
                // fonts after this.
                privateFontCollection.Dispose();
                // Resetting to null lets the next ApplyFontToForm or InitializeEmbeddedFonts load
                // the fonts again.
                privateFontCollection = null;
            }
        }
    }
}
