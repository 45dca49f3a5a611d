STUB = stubs/user32/libuser32.so
# Mono takes a libuser32.so found here before its own partial user32 support.
export LD_LIBRARY_PATH := $(CURDIR)/stubs/user32:$(LD_LIBRARY_PATH)
# Mono's SendKeys types only into the active form, and Xvfb has none without a window manager:
# the command starts once openbox has started.
HEADLESS = xvfb-run -a -s "-screen 0 1280x1024x24" sh -c 'r=$$(mktemp -u); openbox --startup "touch $$r" & \
	while [ ! -e $$r ]; do sleep 0.1; done; rm $$r; "$$0" "$$@"'

.PHONY: test run example

$(STUB): stubs/user32/user32.c
	cc -shared -fPIC -O2 -o $@ $<

test: $(STUB)
	$(HEADLESS) dotnet test tests

example: $(STUB)
	dotnet build example -o example/bin/out

# Needs a display with a window manager (see the README for a headless machine).
run: example
	mono example/bin/out/Example.exe
