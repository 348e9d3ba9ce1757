#!/bin/sh
# Stand-in for a printer: the CUPS scheduler with a cups-pdf queue "PDF" as the default printer
# (Debian's cups-daemon, cups-client and printer-driver-cups-pdf). Each print is written as a PDF
# file into the folder PDF of the printing user's home. Run it once before printing; it needs root.
set -e
sudo=""
[ "$(id -u)" -eq 0 ] || sudo="sudo"
running() { lpstat -r 2>/dev/null | grep -q "is running"; }
running || $sudo cupsd
for second in $(seq 30); do running && break; sleep 1; done
if ! lpstat -p PDF >/dev/null 2>&1; then
  $sudo lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd
fi
$sudo lpadmin -d PDF
