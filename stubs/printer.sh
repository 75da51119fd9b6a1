#!/bin/sh
# Printer stand-in for OprDUklient: Debian's CUPS with a cups-pdf queue "PDF" as the default printer,
# so that a print lands as a PDF file (root's prints in /root/PDF, see Out in /etc/cups/cups-pdf.conf).
# Usage (as root): sh stubs/printer.sh   -- starts cupsd if it is not running and adds the queue when
# it is missing; running it again changes nothing.
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    mkdir -p /run/cups
    cupsd
    i=0
    until lpstat -r 2>/dev/null | grep -q "is running"; do
        i=$((i + 1)); [ $i -le 50 ] || { echo "cupsd did not start" >&2; exit 1; }
        sleep 0.2
    done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpstat -d 2>/dev/null | grep -q ': PDF$' || lpadmin -d PDF
