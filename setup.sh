#!/usr/bin/env bash
# Installs what Debian must provide to build, run and test the project (idempotent; run as root).
# poppler-utils: the tests render and inspect PDFs with pdftoppm, pdfinfo, pdffonts and pdfsig.
# The .NET SDK comes with the machine; NuGet packages (PDFsharp, ZXing.Net, xunit, PdfPig) come with the restore.
set -euo pipefail
packages="mono-complete xvfb xauth fonts-liberation fonts-dejavu-core fonts-droid-fallback fonts-nanum poppler-utils"
missing=""
for p in $packages; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
