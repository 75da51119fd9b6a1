#!/bin/sh
# Mail-client stand-in for OprDUklient: a system-wide handler for mailto: URLs (the desktop entry
# oduklient-mail.desktop, made the default for x-scheme-handler/mailto in /etc/xdg/mimeapps.list) that
# appends each URL it is handed, as one line, to $HOME/Mail/outbox. xdg-open uses it where DISPLAY is set.
# Usage (as root): sh stubs/mail.sh   -- installs the handler; running it again changes nothing.
set -e
mkdir -p /usr/local/bin /usr/local/share/applications /etc/xdg
cat > /usr/local/bin/oduklient-mail <<'HANDLER'
#!/bin/sh
# Mail-client stand-in (installed by stubs/mail.sh): appends the mailto: URL to $HOME/Mail/outbox.
mkdir -p "$HOME/Mail"
printf '%s\n' "$1" >> "$HOME/Mail/outbox"
HANDLER
chmod 755 /usr/local/bin/oduklient-mail
cat > /usr/local/share/applications/oduklient-mail.desktop <<'ENTRY'
[Desktop Entry]
Type=Application
Name=Mail stand-in
Exec=/usr/local/bin/oduklient-mail %u
MimeType=x-scheme-handler/mailto;
NoDisplay=true
ENTRY
list=/etc/xdg/mimeapps.list
grep -q '^x-scheme-handler/mailto=oduklient-mail.desktop$' $list 2>/dev/null && exit 0
grep -q '^\[Default Applications\]' $list 2>/dev/null || printf '[Default Applications]\n' >> $list
sed -i '/^x-scheme-handler\/mailto=/d; /^\[Default Applications\]/a x-scheme-handler/mailto=oduklient-mail.desktop' $list
