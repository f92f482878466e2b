/*
 * Builds a single PDF that shows a paragraph of sample text in each of several Latin, Greek and
 * Cyrillic languages, so that Unicode text output can be checked. The LangData array supplies each
 * section's font, heading and body text. CreatePDF first sets up the document, its page header and
 * its footer. It then writes every section in array order, and finally saves the file. If saving
 * fails, it reports the library's error in a message box.
 */
using PDFTech;
using System.Windows.Forms;

namespace TormeDor
{
   class UnicodeLatin
   {
      /// <summary>
      /// One section of the sample: a font name, a language name that is printed as the heading,
      /// and the text printed under it.
      /// </summary>
      public class LangData
      {
         public string Font;
         public string Language;
         public string Text;
         public object CJKType;
         /// <summary>
         /// Copies the four arguments straight into the fields with no checks, so null is accepted
         /// for any of them; every entry below passes null as the last argument.
         /// </summary>
         public LangData(string fontname, string language, string text, object cJKType)
         {
            Font = fontname;
            Language = language;
            Text = text;
            CJKType = cJKType;
         }
      }
      public static void CreatePDF()
      {
         // The order of this array is the order of the sections in the PDF. The texts use Latin,
         // Greek and Cyrillic scripts, and all are printed with Tahoma and the Unicode charset.
         LangData[] data =
         { 
            new LangData("Tahoma", "English", "PDFTechLib PDF component by PDF Technologies, Inc. is a .NET class library written entirely in 100% managed C# code. The simple object model allows developers to easily and efficiently generate PDF files from virtually any application. The PDFTechLib is licensed per developer. A royalty-free version is also available. This robust library includes functionality to produce PDF documents that are 100% compatible with the PDF standard.\r\nIt also provides many features such as table support, reporting, form filling, PDF manipulating and much more.\r\n", null),   
            new LangData("Tahoma", "Dutch","Google erkent dat privacy belangrijk is. In dit document wordt beschreven welke soorten persoonlijke informatie wij ontvangen en verzamelen wanneer u gebruikmaakt van diensten van Google, en welke maatregelen wij onder meer nemen om informatie te beveiligen. Wij hopen dat dit u zal helpen om een gefundeerde beslissing te kunnen nemen over het verstrekken van persoonlijke informatie aan ons.\r\n", null),
            new LangData("Tahoma", "French", "Chez Google, nous sommes conscients de l\u2019importance de la confidentialité des informations personnelles. Ce document vise à définir, d\u2019une part, les différents types d\u2019informations personnelles qui nous sont transmises lorsque vous faites appel aux services de Google, et d\u2019autre part certaines des mesures que nous prenons pour la protection de ces données. Nous espérons que cela vous aidera à prendre en connaissance de cause la décision de nous les communiquer ou non. \r\n", null),
            new LangData("Tahoma", "German", "Wir bei Google legen großen Wert auf den Schutz personenbezogener Daten. Dieses Dokument fasst die Arten personenbezogener Daten zusammen, die Google erhält und sammelt, wenn Sie Googles Dienste in Anspruch nehmen. Ferner finden Sie hier Informationen darüber, wie wir Ihre Daten schützen. Wir hoffen, dass Ihnen diese Informationen dazu nutzen, Sie so zu informieren, dass Sie eine Entscheidung darüber treffen können, ob Sie uns personenbezogene Daten mitteilen.\r\n", null),
            new LangData("Tahoma", "Greek", "Η Google θεωρεί ότι το απόρρητο είναι σημαντικό. Το παρόν έγγραφο περιγράφει συνοπτικά τα είδη προσωπικών πληροφοριών που λαμβάνουμε και συλλέγουμε, όταν χρησιμοποιείτε τις υπηρεσίες Google, καθώς και ορισμένα μέτρα που λαμβάνουμε για τη διασφάλιση των πληροφοριών. Ελπίζουμε το έγγραφο αυτό να βοηθήσει ώστε να είστε επαρκώς ενημερωμένοι σχετικά με τη κοινοποίηση σε μας προσωπικών σας πληροφοριών.\r\n", null),
            new LangData("Tahoma", "Italian", "Google sa bene quanto sia importante la privacy. Il presente documento illustra i tipi di dati personali che riceviamo e raccogliamo quando vengono utilizzati i servizi di Google, nonché alcune delle misure che adottiamo per proteggere tali dati. Confidiamo che ciò vi consenta di decidere in modo consapevole di condividere i vostri dati personali con noi. \r\n", null),
            new LangData("Tahoma", "Portuguese", "Na Google, reconhecemos que a privacidade é importante. Este documento descreve o tipo de informações pessoais que recebemos e recolhemos quando o utilizador usa os serviços da Google, bem como os passos que efectuamos para salvaguardar as informações. Esperamos que isto o ajude a tomar uma decisão consciente acerca de partilhar informações pessoais connosco. \r\n", null),
            new LangData("Tahoma", "Romanian","Google respecta si protejeaza intimitatea persoanelor ce folosesc motorul de cautare Google (\"Google Search Services\"). Informatiile individuale identificabile despre dumneavoastra nu sunt facute publice catre alte parti fara a primi in prealabil consimtamantul dumneavoastra, asa cum este explicat in aceasta politica de securitate (\"Privacy Policy\"). \r\n", null),
            new LangData("Tahoma", "Russian", "Компания Google признает важность конфиденциальности информации. В этом документе описывается, какую личную информацию мы получаем и собираем, когда Вы пользуетесь службами Google, а также некоторые меры, принимаемые для обеспечения безопасности информации. Мы надеемся, что эти сведения помогут Вам принимать осознанные решения в отношении предоставляемой нам личной информации. \r\n", null),
            new LangData("Tahoma", "Spanish", "En Google reconocemos que la privacidad es importante. Este documento resume los tipos de información personal que recibimos y recopilamos cuando usted utiliza los servicios de Google, así como algunas de las medidas adoptadas para proteger la información. Esperamos que esto le ayude a tomar una decisión informada sobre compartir información personal con nosotros. \r\n", null),
            new LangData("Tahoma", "Swedish", "På Google vet vi att sekretess är viktigt. I det här dokumentet berättar vi om de typer av personlig information vi tar emot och samlar in när du använder Googles tjänster samt vad vi gör för att skydda informationen. Vi hoppas att det här hjälper dig fatta ett välgrundat beslut om att dela personlig information med oss.\r\n", null)
         };

         // The options must be filled in before the PDFDocument is constructed, because they are
         // passed to its constructor. The output path is relative to the process's current
         // directory.
         PDFCreationOptions options = new PDFCreationOptions();
         options.ComplianceStandard = PDFStandards.PDFv15;
         PDFDocument doc = new PDFDocument(@"../Output PDFs/UnicodeLatin.pdf", options);
         // The header and footer are configured once on the document rather than per page, before
         // any body text is added. The header gets left-aligned text with a line drawn after it;
         // the footer gets its line first, then its text.
         doc.PageHeader.SetTextAlignment(TextAlign.Left);
         doc.PageHeader.AddText("Unicode Sample");
         doc.PageHeader.Shapes.DrawLine(new PDFPen());
         doc.PageFooter.Shapes.DrawLine(new PDFPen());
         doc.PageFooter.AddText("Unicode Sample");
         doc.AutoLaunch = true;
         // Each pass prints a 16-point heading and then a 12-point paragraph. For example, i = 0
         // writes "English" at 16 points and then its text at 12 points; i = 1 must switch back to
         // 16 points for "Dutch", which is why the font is set again on every pass instead of once
         // before the loop.
         for (int i = 0; i < data.Length; i++)
         {
            // doc.CurrentPage is read again on every pass, so alignment and word breaking are
            // applied to whichever page is current after the previous section's text was added.
            doc.CurrentPage.Body.SetTextAlignment(TextAlign.Justified);
            // Lets a word too wide for the line be split instead of overflowing the justified
            // column.
            doc.CurrentPage.Body.SetBreakLongWords(true);
            doc.CurrentPage.Body.SetActiveFont("Tahoma", PDFFontStyles.Normal, 16, Charset.Unicode);
            doc.CurrentPage.Body.AddText(data[i].Language);

            // The body font comes from the entry rather than being fixed; every entry here names
            // Tahoma.
            doc.CurrentPage.Body.SetActiveFont(data[i].Font, PDFFontStyles.Normal, 12, Charset.Unicode);
            doc.CurrentPage.Body.AddText(data[i].Text);
         }
         // Save reports failure through its return value rather than an exception here, so the
         // reason is read from doc.Error and shown; CreatePDF itself returns nothing either way.
         if (!doc.Save())
            MessageBox.Show(doc.Error);
      }
   }
}
