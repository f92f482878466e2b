/*
 * Writes one paragraph in each of four East Asian languages, each headed by its language name in
 * Tahoma and set in the library's CJK font for that entry. LangData pairs a name and text with a
 * CJKFonts value stored as object, and the loop casts it back for SetCjkFont. A value of any other
 * type would therefore throw InvalidCastException. The Font field is empty in every entry and is
 * never read.
 */
using System;
using System.Windows.Forms;
using PDFTech;

namespace TormeDor
{
    class UnicodeFarEast
    {
        public class LangData
        {
            public string Font;
            public string Language;
            public string Text;
            /// <summary>
            /// Because the type is object, the cast in CreatePDF is the only check that this holds
            /// a CJKFonts value.
            /// </summary>
            public Object CJKType;
            public LangData(string fontname, string language, string text, object cJKType)
            {
                this.Font = fontname;
                this.Language = language;
                this.Text = text;
                this.CJKType = cJKType;
            }
        }


        public static void CreatePDF()
        {
            LangData[] data = new LangData[]
            {
                new LangData("","Chinese Simplified", "Google承认隐私的重要性。本文件概述我们在您使用Google服务的过程中所接收和收集的个人信息的种类，以及我们所采取的保护信息的一些措施。我们希望这将有助于您在知情的情况下，就和我们共享个人信息的问题作出决定。\r\n",CJKFonts.Chinese_Simplified),
                new LangData("","Chinese Traditional", "Google 非常重視隱私的問題。本文件概述我們在您使用 Google 服務的過程中所接收和收集的個人資料的種類，以及我們所採取的保護資料的措施。我們希望這將有助於您在知情的情況下，在與我們分享個人資料的問題方面做出決定。 \r\n",CJKFonts.Chinese_Traditional),
                new LangData("","Japanese", "Google では、プライバシーの重要性を認識しております。以下は、Google のサービスをご利用になる際に Google が取得および収集する個人情報の種類、また情報を保護するために Google が講じている対策についてまとめたものです。以下を参考に、Google の個人情報の取り扱いについて十分に納得された上で、Google との個人情報の共有についてご判断いただければ幸いです。\r\n",CJKFonts.Japanese),
                new LangData("","Korean", "구글에서는 개인정보/청소년보호정책을 통하여 이용자의 개인정보 보호와 청소년유해정보로부터 청소년을 보호하기 위하여 어떠한 조치가 취해지고 있는지 알려 드리고 있습니다. 구글의 개인정보/청소년보호정책은 관련 법률 및 정부지침의 변경과 내부 방침의 변경에 의하여 수시로 변경될 수 있으니, 수시로 방문하셔서 그 내용을 확인하여 주시기 바랍니다.\r\n",CJKFonts.Korean),
            };


            PDFDocument doc = new PDFDocument("../Output PDFs/UnicodeFarEast.pdf");
            doc.AutoLaunch = true;
            
            doc.PageHeader.SetTextAlignment(TextAlign.Left);
            doc.PageHeader.AddText("Far East Fonts Sample");
            doc.PageHeader.Shapes.DrawLine(new PDFPen());

            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("Far East Fonts Sample");

            for (int i = 0; i < data.Length; i++)
            {
                // Alignment, word breaking and the Tahoma font are set again on every pass,
                // because SetCjkFont changed the active font for the previous paragraph.
                doc.CurrentPage.Body.SetTextAlignment(TextAlign.AutoRight);
                // Breaking long words lets text with few or no spaces still wrap inside the body
                // width.
                doc.CurrentPage.Body.SetBreakLongWords(true);
                // Charset.Unicode is used for the language names.
                doc.CurrentPage.Body.SetActiveFont("Tahoma", PDFFontStyles.Regular, 16, Charset.Unicode);
                doc.CurrentPage.Body.AddText(data[i].Language);
                // Sets a bold 12-point CJK font for the paragraph. Each Text ends in "\r\n", so
                // the next language name starts on a new line.
                doc.CurrentPage.Body.SetCjkFont((CJKFonts)data[i].CJKType, PDFFontStyles.Bold, 12);
                doc.CurrentPage.Body.AddText(data[i].Text);
            }

            if (!doc.Save())
                MessageBox.Show(doc.Error);

        }
    }
}
