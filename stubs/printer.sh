#!/usr/bin/env bash
# Stand-in for the receipt printer these machines lack: CUPS with the cups-pdf virtual printer as
# the default queue, so every printed page lands as a PDF in
# /var/spool/cups-pdf/winprint. Safe to run twice.
set -euo pipefail
out=/var/spool/cups-pdf/winprint
if ! command -v cupsd >/dev/null || [ ! -x /usr/lib/cups/backend/cups-pdf ] || ! command -v pdftotext >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf poppler-utils >/dev/null
fi
mkdir -p "$out"
# One fixed folder for all users, and the job id in each name so no PDF overwrites another.
sed -i -e "s|^#\?Out .*|Out $out|" -e "s|^#\?Label .*|Label 1|" /etc/cups/cups-pdf.conf
# lpstat -r exits 0 either way, and pgrep also finds a dead cupsd; only its words tell.
running() { LC_ALL=C lpstat -r 2>/dev/null | grep -q "is running"; }
if ! running; then
    setsid cupsd </dev/null >/dev/null 2>&1
fi
for i in $(seq 50); do running && break; sleep 0.2; done
lpadmin -p WinPrint -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d WinPrint
echo "printer WinPrint ready; PDFs land in $out"
