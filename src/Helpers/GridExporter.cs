/*
 * Shows a print preview of a DevExpress grid, with a header band above the grid rows and a
 * date/time footer. ShowGridPreview builds a printing link around the grid and stores the caller's
 * title in the static gridHeader field. It then subscribes printLink_CreateReportHeaderArea and
 * builds the document. While the document is built, that handler reads gridHeader and draws the
 * title, the logo and a spacer.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace BelbeTor.Helpers
{
   public class GridExporter
   {
      static string reportTitle = "Eguardo Engine v2.1 Report Log";
      /// <summary>
      /// Shared state between the two methods: ShowGridPreview writes the title here and the header
      /// handler reads it back while the document is being created.
      /// </summary>
      static string gridHeader = string.Empty;

      internal static void ShowGridPreview(DevExpress.XtraGrid.GridControl control, string title, bool landscape)
      {
         // Only the first view's row count is checked; an empty grid returns before any printing
         // objects are created, so no preview appears.
         if (control.Views[0].RowCount == 0) return;
         

         DevExpress.XtraPrinting.PrintingSystem printSys = new DevExpress.XtraPrinting.PrintingSystem();
         DevExpress.XtraPrinting.PrintableComponentLink printLink = new DevExpress.XtraPrinting.PrintableComponentLink(printSys);
         printLink.Component = control;

            
            printLink.PaperKind = PaperKind.A4;
            printLink.Landscape = landscape;
         printLink.Margins.Bottom = 50;
         printLink.Margins.Top = 30;
         printLink.Margins.Left = 30;
         printLink.Margins.Right = 30;

         printLink.CreateReportHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(printLink_CreateReportHeaderArea);

         DevExpress.XtraPrinting.PageHeaderFooter phf = printLink.PageHeaderFooter as DevExpress.XtraPrinting.PageHeaderFooter;
         // The footer has three slots: left and right stay blank, and the centre slot prints the
         // date and time.
         phf.Footer.Content.AddRange(new string[] { "" , DevExpress.XtraPrinting.PageInformationText.DateTime , "" });
         phf.Footer.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;

         // Must be set before CreateDocument, because the header handler runs during document
         // creation and reads this field.
         gridHeader = title;

         printLink.CreateDocument();
         printLink.ShowPreview();
      }

      /// <summary>
      /// Draws the report header on the brick graphics supplied by the event: the title is centred
      /// across the full printable width, the logo sits at the top-left corner, and an empty
      /// 20-unit band below both separates the header from the grid.
      /// </summary>
      private static void printLink_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
      {
         Image image = BelbeTor.Properties.Resources.EguardoLogo64;
         DevExpress.XtraPrinting.ImageBrick eguardoImage = new DevExpress.XtraPrinting.ImageBrick();
         eguardoImage.Image = image;
         eguardoImage.Sides = DevExpress.XtraPrinting.BorderSide.None;
         string text = gridHeader;

         DevExpress.XtraPrinting.BrickGraphics graph = e.Graph;

         graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center, StringAlignment.Center);
         graph.Font = new Font("Verdana", 12, FontStyle.Bold);

         // The title rectangle is as tall as the logo, so vertical centring lines the text up with
         // the image's middle; the logo drawn afterwards overlays its left end.
         RectangleF titleRect = new RectangleF(0, 0, graph.ClientPageSize.Width, image.Height);

         RectangleF logoRect = new RectangleF(0, 0, image.Width, image.Height);
         // Starts exactly at the logo's bottom edge (y = image.Height), leaving a blank strip
         // before the grid rows.
         RectangleF lineRect = new RectangleF(0, image.Height, graph.ClientPageSize.Width, 20);
         graph.Modifier = DevExpress.XtraPrinting.BrickModifier.Detail;

         graph.DrawString(text, Color.Black, titleRect, DevExpress.XtraPrinting.BorderSide.None);
         graph.DrawBrick(eguardoImage, logoRect);
         graph.DrawEmptyBrick(lineRect);
      }
   }
}
